// Stand-in for Volley's com.android.volley.VolleyError (Xamarin binding
// Com.Android.Volley.VolleyError): the error a request ends with.
namespace Com.Android.Volley
{
    /// <summary>
    /// A failed request: what went wrong and, when the server answered, its response.
    /// </summary>
    public class VolleyError : Java.Lang.Exception
    {
        public VolleyError(string message, NetworkResponse networkResponse = null)
            : base(message)
        {
            NetworkResponse = networkResponse;
        }

        public NetworkResponse NetworkResponse { get; }
    }
}
