// Stand-in for Android's bundled Apache HttpClient interfaces (org.apache.http), which the
// Vuforia and Volley bindings name in signatures; handles from Java are wrapped by the invoker.
using System;
using Android.Runtime;

namespace Org.Apache.Http
{
    [Register ("org/apache/http/HttpResponse", DoNotGenerateAcw = true)]
    public interface IHttpResponse : IJavaObject
    {
    }
}

namespace Org.Apache.Http.Client.Methods
{
    [Register ("org/apache/http/client/methods/HttpUriRequest", DoNotGenerateAcw = true)]
    public interface IHttpUriRequest : IJavaObject
    {
    }

    sealed class IHttpUriRequestInvoker : Java.Lang.Object, IHttpUriRequest
    {
        public IHttpUriRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }
    }
}
