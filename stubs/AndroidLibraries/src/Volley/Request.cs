// Stand-in for Volley's com.android.volley.Request (Xamarin binding Com.Android.Volley.Request):
// the base of every request that a RequestQueue sends. ComAndroidVolley's ImageRequest and
// JsonArrayRequest bind subclasses of it.
using System;
using System.Threading;
using Android.Runtime;

namespace Com.Android.Volley
{
    /// <summary>
    /// A request for the RequestQueue: its method and URL, its error listener, and the two halves
    /// that subclasses give: parsing the network response on a network thread and delivering the
    /// result on the UI thread. Requests are ordered by the sequence in which they were made.
    /// </summary>
    public abstract class Request : Java.Lang.Object
    {
        static int lastSequence;

        readonly int sequence = Interlocked.Increment(ref lastSequence);
        readonly Response.IErrorListener errorListener;
        volatile bool canceled;

        protected Request(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        protected Request(int method, string url, Response.IErrorListener errorListener)
        {
            Method = method;
            Url = url;
            this.errorListener = errorListener;
        }

        /// <summary>
        /// Volley's method number: 0 GET, 1 POST, 2 PUT, 3 DELETE, 4 HEAD, 5 OPTIONS, 6 TRACE,
        /// 7 PATCH; -1 POST when there is a body, else GET.
        /// </summary>
        public int Method { get; }

        public string Url { get; }

        public bool IsCanceled
        {
            get { return canceled; }
        }

        /// <summary>
        /// Drops the request: it is not sent if still waiting, and nothing is delivered for it.
        /// </summary>
        public void Cancel()
        {
            canceled = true;
        }

        /// <summary>
        /// The body sent with the request, or null for none.
        /// </summary>
        public virtual byte[] GetBody()
        {
            return null;
        }

        public virtual string BodyContentType
        {
            get { return "application/x-www-form-urlencoded; charset=UTF-8"; }
        }

        public virtual int CompareTo(Java.Lang.Object other)
        {
            return CompareTo((Request)other);
        }

        public int CompareTo(Request other)
        {
            return sequence.CompareTo(other.sequence);
        }

        /// <summary>
        /// Turns the raw response into the result to deliver, or an error; runs on a network
        /// thread.
        /// </summary>
        protected abstract Response ParseNetworkResponse(NetworkResponse response);

        /// <summary>
        /// Hands the parsed result to the listener; runs on the UI thread.
        /// </summary>
        protected abstract void DeliverResponse(Java.Lang.Object response);

        public virtual void DeliverError(VolleyError error)
        {
            if (errorListener != null)
                errorListener.OnErrorResponse(error);
        }

        internal Response Parse(NetworkResponse response)
        {
            return ParseNetworkResponse(response);
        }

        internal void Deliver(Java.Lang.Object result)
        {
            DeliverResponse(result);
        }
    }
}
