// Stand-in for Volley's com.android.volley.toolbox.Volley (Xamarin binding
// Com.Android.Volley.Toolbox.Volley): the factory of started request queues.
using Android.Content;

namespace Com.Android.Volley.Toolbox
{
    public class Volley : Java.Lang.Object
    {
        /// <summary>
        /// A new request queue with its network threads already running.
        /// </summary>
        public static RequestQueue NewRequestQueue(Context context)
        {
            RequestQueue queue = new RequestQueue();
            queue.Start();
            return queue;
        }
    }
}
