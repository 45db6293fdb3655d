/*
 * An LRU cache that counts bitmap entries in kilobytes and hands any other value to the base size
 * rule.
 */
using Android.Graphics;
using Android.Support.V4.Util;

namespace Eldeto
{
    public class BitmapLruCache : LruCache
    {
        public BitmapLruCache(int cacheSize)
            : base(cacheSize)
        {
        }

        protected override int SizeOf(Java.Lang.Object key, Java.Lang.Object value)
        {
            if (!(value is Bitmap))
                return base.SizeOf(key, value);

            Bitmap bitmap = (Bitmap)value;
            // Example: 400 row bytes × 300 rows = 120000 bytes, so the entry counts as 117 KB.
            return bitmap.RowBytes * bitmap.Height / 1024;
        }
    }
}
