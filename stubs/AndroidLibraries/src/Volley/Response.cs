// Stand-in for Volley's com.android.volley.Response (Xamarin binding Com.Android.Volley.Response)
// with its Listener and ErrorListener interfaces.
using System;
using Android.Runtime;

namespace Com.Android.Volley
{
    /// <summary>
    /// What a request's parsing gives: a result to deliver, or the error that stopped it.
    /// </summary>
    public class Response : Java.Lang.Object
    {
        /// <summary>
        /// Receives a request's parsed result on the UI thread.
        /// </summary>
        public interface IListener : IJavaObject, IDisposable
        {
            void OnResponse(Java.Lang.Object response);
        }

        /// <summary>
        /// Receives the error that ended a request, on the UI thread.
        /// </summary>
        public interface IErrorListener : IJavaObject, IDisposable
        {
            void OnErrorResponse(VolleyError error);
        }

        Response(Java.Lang.Object result, VolleyError failure)
        {
            Result = result;
            Failure = failure;
        }

        public Java.Lang.Object Result { get; }

        public VolleyError Failure { get; }

        public bool IsSuccess
        {
            get { return Failure == null; }
        }

        public static Response Success(Java.Lang.Object result)
        {
            return new Response(result, null);
        }

        public static Response Error(VolleyError error)
        {
            return new Response(null, error);
        }
    }
}
