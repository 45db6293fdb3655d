// Stand-in for Volley's com.android.volley.toolbox.JsonRequest (Xamarin binding
// Com.Android.Volley.Toolbox.JsonRequest): a request with a JSON body whose parsed result goes to
// its listener. ComAndroidVolley's JsonArrayRequest binds a subclass of it.
using System;
using System.Text;
using Android.Runtime;

namespace Com.Android.Volley.Toolbox
{
    public abstract class JsonRequest : Request
    {
        readonly Response.IListener listener;
        readonly string requestBody;

        protected JsonRequest(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public JsonRequest(int method, string url, string requestBody, Response.IListener listener, Response.IErrorListener errorListener)
            : base(method, url, errorListener)
        {
            this.requestBody = requestBody;
            this.listener = listener;
        }

        public override string BodyContentType
        {
            get { return "application/json; charset=utf-8"; }
        }

        public override byte[] GetBody()
        {
            return requestBody == null ? null : Encoding.UTF8.GetBytes(requestBody);
        }

        protected override void DeliverResponse(Java.Lang.Object response)
        {
            if (listener != null)
                listener.OnResponse(response);
        }
    }
}
