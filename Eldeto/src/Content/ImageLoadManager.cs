/*
 * Holds one process-wide Volley ImageLoader that is wired to an ImageCacheManager. Init creates it
 * once from a context; later calls to Init are ignored, so the first call's sizes stay.
 * GetInstance throws until Init has run. SetScale and ClearMemoryCache quietly do nothing before
 * Init.
 */
using Android.Content;

namespace Eldeto.Content
{
    public class ImageLoadManager
    {
        private static ImageLoadManager manager = null;

        private ImageCacheManager CacheHandler { set; get; }
        public Com.Android.Volley.Toolbox.ImageLoader Loader { set; get; }

        public static void Init(Context context)
        {
            Init(context, 0, 0);
        }

        public static void Init(Context context, int imageWidth, int imageHeight)
        {
            // Sizes passed to any later Init call never reach the cache; only SetScale can change
            // them afterwards.
            if (manager != null)
                return;

            manager = new ImageLoadManager(context, imageWidth, imageHeight);
        }

        public static void SetScale(int width, int height)
        {
            if (manager == null)
                return;

            manager.CacheHandler.ScaleWidth = width;
            manager.CacheHandler.ScaleHeight = height;            
        }


        public static void ClearMemoryCache()
        {
            if (manager == null)
                return; 
            manager.CacheHandler.ClearMemoryCache();            
        }

        public static ImageLoadManager GetInstance()
        {
            if (manager == null)
                throw new Java.Lang.IllegalArgumentException("Init() must be called first");

            return manager;
        }

        private ImageLoadManager(Context context, int imageWidth, int imageHeight)
        {
            CacheHandler = new ImageCacheManager(imageWidth, imageHeight);
            // Volley's ImageLoader asks CacheHandler for a bitmap before queueing a network
            // request, and stores fetched bitmaps back into it.
            Loader = new Com.Android.Volley.Toolbox.ImageLoader(Com.Android.Volley.Toolbox.Volley.NewRequestQueue(context), CacheHandler);
        }
    }
}
