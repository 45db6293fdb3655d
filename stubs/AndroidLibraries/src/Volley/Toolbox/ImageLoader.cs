// Stand-in for Volley's com.android.volley.toolbox.ImageLoader (Xamarin binding
// Com.Android.Volley.Toolbox.ImageLoader) with its ImageCache interface: images come from the
// app's cache, else over the network, decoded and put into that cache.
using System;
using System.IO;
using Android.Graphics;

namespace Com.Android.Volley.Toolbox
{
    /// <summary>
    /// Loads images by URL through the cache that the app hands in and the request queue.
    /// </summary>
    public class ImageLoader : Java.Lang.Object
    {
        /// <summary>
        /// The app's bitmap cache; keys are "#W{maxWidth}#H{maxHeight}" followed by the URL.
        /// </summary>
        public interface IImageCache
        {
            Bitmap GetBitmap(string url);

            void PutBitmap(string url, Bitmap bitmap);
        }

        readonly RequestQueue requestQueue;
        readonly IImageCache cache;

        public ImageLoader(RequestQueue queue, IImageCache imageCache)
        {
            requestQueue = queue;
            cache = imageCache;
        }

        /// <summary>
        /// Hands the full-size bitmap for the URL to onBitmap on the UI thread: at once when the
        /// cache has it (null is returned then), else once fetched and cached through the returned
        /// request, whose cancelling drops the delivery.
        /// </summary>
        internal Request Get(string url, Action<Bitmap> onBitmap)
        {
            string cacheKey = "#W0#H0" + url;
            Bitmap cached = cache.GetBitmap(cacheKey);
            if (cached != null)
            {
                onBitmap(cached);
                return null;
            }

            return requestQueue.Add(new BitmapRequest(url, bitmap =>
            {
                cache.PutBitmap(cacheKey, bitmap);
                onBitmap(bitmap);
            }));
        }

        /// <summary>
        /// Fetches an image and decodes it on the network thread.
        /// </summary>
        class BitmapRequest : Request
        {
            readonly Action<Bitmap> listener;

            public BitmapRequest(string url, Action<Bitmap> listener)
                : base(0, url, null)
            {
                this.listener = listener;
            }

            protected override Response ParseNetworkResponse(NetworkResponse response)
            {
                Bitmap bitmap = BitmapFactory.DecodeStream(new MemoryStream(response.Data));
                if (bitmap == null)
                    return Response.Error(new VolleyError("Not an image: " + Url, response));
                return Response.Success(bitmap);
            }

            protected override void DeliverResponse(Java.Lang.Object response)
            {
                listener((Bitmap)response);
            }
        }
    }
}
