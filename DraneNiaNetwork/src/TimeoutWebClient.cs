/*
 * A WebClient that puts its own Timeout, 12000 ms unless another value is given, on each request
 * it creates.
 */
using System;
using System.Net;

namespace DraneNiaNetwork
{
    public class TimeoutWebClient : WebClient
    {
        /// <summary>
        /// In milliseconds; it is read in GetWebRequest, so a change affects only requests created
        /// afterwards.
        /// </summary>
        public int Timeout { get; set; }

        public TimeoutWebClient()
            : this(12000)
        {
        }

        public TimeoutWebClient(int timeout)
        {
            Timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var result = base.GetWebRequest(address);

            if (result != null)
                result.Timeout = Timeout;

            return result;
        }
    }
}
