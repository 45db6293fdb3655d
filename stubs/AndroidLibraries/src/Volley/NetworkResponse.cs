// Stand-in for Volley's com.android.volley.NetworkResponse (Xamarin binding
// Com.Android.Volley.NetworkResponse): a server's raw answer to a request.
using System.Collections.Generic;

namespace Com.Android.Volley
{
    /// <summary>
    /// The status code, body and headers that the server answered with.
    /// </summary>
    public class NetworkResponse : Java.Lang.Object
    {
        public NetworkResponse(int statusCode, byte[] data, IDictionary<string, string> headers)
        {
            StatusCode = statusCode;
            Data = data;
            Headers = headers;
        }

        public int StatusCode { get; }

        public byte[] Data { get; }

        public IDictionary<string, string> Headers { get; }
    }
}
