/*
 * Implements Volley's image cache as two levels: an in-memory LRU of bitmaps, backed by
 * MediaLoader's file cache. Both levels use keys made by ConvertUrl, so reads and writes for the
 * same request match. GetBitmap tries memory first. On a miss it decodes a file-cached copy and
 * promotes it into memory. PutBitmap stores the bitmap in memory at once, then writes a PNG copy
 * to the file cache on a background thread. Those background writes are serialized through one
 * shared lock object.
 */
using System;
using Android.Graphics;
using Com.Android.Volley.Toolbox;
using System.Threading;
using System.IO;
using Java.IO;
using DraneNiaNetwork;

namespace Eldeto.Content
{    

    public class ImageCacheManager : Java.Lang.Object,ImageLoader.IImageCache
    {
        public int ScaleWidth { set; get; }
        public int ScaleHeight { set; get; }

        /// <summary>
        /// Capacity and entry sizes are both in kilobytes, so the limit set in Init caps the total
        /// decoded pixel memory held here.
        /// </summary>
        private BitmapLruCache memoryCache;
        /// <summary>
        /// Guards the background PNG writes started by PutBitmap, so only one file-cache write from
        /// this instance runs at a time.
        /// </summary>
        private object sync = new object();

        public ImageCacheManager(int imageWidth,int imageHeight)
        {
            ScaleWidth = imageWidth;
            ScaleHeight = imageHeight;
            Init();
        }

        public ImageCacheManager()
        {
            Init();
        }

        private void Init()
        {
            // Get max available VM memory, exceeding this amount will throw an
            // OutOfMemory exception. Stored in kilobytes as LruCache takes an
            // int in its constructor.
            int maxMemory = (int)(Java.Lang.Runtime.GetRuntime().MaxMemory() / 1024);

            // Use 1/8th of the available memory for this memory cache.
            int cacheSize = maxMemory / 8;

            // Example: a 64 MB heap gives 65536 KB, so the cache holds up to 8192 KB of bitmaps,
            // in the same units as BitmapLruCache.SizeOf.
            memoryCache = new BitmapLruCache(cacheSize);
        }

        public void ClearMemoryCache()
        {
            memoryCache.EvictAll();
        }

        private string ConvertUrl(string url)
        {
            int index = url.IndexOf('#', 3);
            int secondIndex = url.IndexOf("http", 0);

            // A '#' after "http" is part of the address itself, so the URL is returned unchanged.
            if (index > secondIndex)
            {
                return url;
            }

            return url.Remove(index, secondIndex - index);
        }

        /// <summary>
        /// Returns null when the bitmap is neither in memory nor in the file cache.
        /// </summary>
        public Bitmap GetBitmap(string url)
        {
            string imageUrl = ConvertUrl(url);
            Bitmap bitmap = null;

            bitmap = (Bitmap)memoryCache.Get(imageUrl);
            if (bitmap != null)
                return bitmap;
            else if(MediaLoader.IsFileCached(imageUrl))
            {
                // The file copy is decoded at full size, with no scaling, and put into memory so
                // the next lookup skips the disk.
                bitmap = ImageScaleUtils.DecodeFile(MediaLoader.GetCachedFile(imageUrl));
                if (bitmap != null)
                    memoryCache.Put(imageUrl, bitmap);
            }

            return bitmap;
        }

        public void PutBitmap(string url, Bitmap bitmap)
        {
            if (bitmap == null)
                return;

            string imageUrl = ConvertUrl(url);

            // Encoding and the file write run on a new thread so the caller is not blocked by
            // compression or I/O.
            new Thread(new ThreadStart(() => {                

                lock (sync)
                {
                    byte[] bitmapdata;

                    using (MemoryStream baos = new MemoryStream())
                    {
                        if (bitmap != null)
                        {
                            // PNG is lossless, so the quality value of 100 does not change the
                            // output.
                            bitmap.Compress(Bitmap.CompressFormat.Png, 100, baos);                    
                            bitmapdata = baos.ToArray();
                        }
                        else            
                            return;                    
                    }

                    MediaLoader.SaveInFileCache(imageUrl, bitmapdata);
                }

            })).Start();

            // The memory entry is added on the caller's thread right after the writer starts, so
            // GetBitmap can return this bitmap before its file copy exists.
            memoryCache.Put(imageUrl, bitmap);
        }
    }
}
