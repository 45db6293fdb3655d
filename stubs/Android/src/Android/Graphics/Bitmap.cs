// Stand-in for Android.Graphics' Bitmap and BitmapFactory over SkiaSharp: decode (with bounds
// only and sample size), size, pixels, crops and matrix copies, compress to PNG/JPEG.
using System;
using System.IO;
using Android.Content.Res;
using Android.Runtime;
using SkiaSharp;

namespace Android.Graphics
{
    [Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        SKBitmap bitmap;

        internal Bitmap (SKBitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public int Width { get { return bitmap.Width; } }
        public int Height { get { return bitmap.Height; } }
        public int RowBytes { get { return bitmap.RowBytes; } }

        public void Recycle ()
        {
            bitmap?.Dispose ();
            bitmap = null;
        }

        /// <summary>Copies ARGB pixels of a region into pixels (stride may be negative, as Android allows).</summary>
        public void GetPixels (int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (int row = 0; row < height; row++)
                for (int col = 0; col < width; col++)
                    pixels [offset + row * stride + col] = (int) (uint) bitmap.GetPixel (x + col, y + row);
        }

        public void SetPixels (int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (int row = 0; row < height; row++)
                for (int col = 0; col < width; col++)
                    bitmap.SetPixel (x + col, y + row, (SKColor) (uint) pixels [offset + row * stride + col]);
        }

        /// <summary>
        /// Quality is not range-checked here, whereas Android throws IllegalArgumentException when
        /// quality is outside 0 to 100.
        /// </summary>
        public bool Compress (CompressFormat format, int quality, Stream stream)
        {
            using (SKImage image = SKImage.FromBitmap (bitmap))
            using (SKData data = image.Encode (format == CompressFormat.Png ? SKEncodedImageFormat.Png : format == CompressFormat.Webp ? SKEncodedImageFormat.Webp : SKEncodedImageFormat.Jpeg, quality)) {
                if (data == null)
                    return false;
                data.SaveTo (stream);
                return true;
            }
        }

        public static Bitmap CreateBitmap (int width, int height, Config config)
        {
            var b = new SKBitmap (width, height, config == Config.Rgb565 ? SKColorType.Rgb565 : SKColorType.Bgra8888, config == Config.Rgb565 ? SKAlphaType.Opaque : SKAlphaType.Premul);
            b.Erase (SKColors.Transparent);
            return new Bitmap (b);
        }

        public static Bitmap CreateBitmap (int[] colors, int width, int height, Config config)
        {
            return CreateBitmap (colors, 0, width, width, height, config);
        }

        public static Bitmap CreateBitmap (int[] colors, int offset, int stride, int width, int height, Config config)
        {
            Bitmap b = CreateBitmap (width, height, config);
            b.SetPixels (colors, offset, stride, 0, 0, width, height);
            return b;
        }

        public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height)
        {
            var b = new SKBitmap (width, height, source.bitmap.ColorType, source.bitmap.AlphaType);
            if (!source.bitmap.ExtractSubset (b, new SKRectI (x, y, x + width, y + height)))
                throw new Java.Lang.IllegalArgumentException ("x + width must be <= bitmap.width()");
            // The result is always a new copy here, whereas Android may return the source itself
            // when the region covers the whole bitmap.
            return new Bitmap (b.Copy ());
        }

        /// <summary>The region drawn through matrix, into a bitmap that just holds the result.</summary>
        public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            Bitmap region = CreateBitmap (source, x, y, width, height);
            if (m == null || m.IsIdentity)
                return region;
            SKMatrix sk = m.ToSKMatrix ();
            SKRect bounds = sk.MapRect (new SKRect (0, 0, width, height));
            int w = Math.Max (1, (int) Math.Round (bounds.Width)), h = Math.Max (1, (int) Math.Round (bounds.Height));
            var result = new SKBitmap (w, h, SKColorType.Bgra8888, SKAlphaType.Premul);
            using (var canvas = new SKCanvas (result)) {
                canvas.Clear (SKColors.Transparent);
                canvas.Translate (-bounds.Left, -bounds.Top);
                canvas.Concat (in sk);
                using (var paint = new SKPaint { FilterQuality = filter ? SKFilterQuality.Medium : SKFilterQuality.None })
                    canvas.DrawBitmap (region.bitmap, 0, 0, paint);
            }
            region.Recycle ();
            return new Bitmap (result);
        }

        public sealed class Config : Java.Lang.Object
        {
            public static readonly Config Argb8888 = new Config ("ARGB_8888");
            public static readonly Config Rgb565 = new Config ("RGB_565");
            readonly string name;

            Config (string name)
            {
                this.name = name;
            }

            public override string ToString ()
            {
                return name;
            }
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            public static readonly CompressFormat Jpeg = new CompressFormat ();
            public static readonly CompressFormat Png = new CompressFormat ();
            public static readonly CompressFormat Webp = new CompressFormat ();
        }
    }

    [Register ("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
    public static class BitmapFactory
    {
        [Register ("android/graphics/BitmapFactory$Options", DoNotGenerateAcw = true)]
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds;
            public int InSampleSize;
            public bool InPurgeable;
            public int OutWidth;
            public int OutHeight;
        }

        /// <summary>Decodes encoded image bytes; null when they are not an image (as Android returns).</summary>
        static Bitmap Decode (byte[] data, Options opts)
        {
            using (var codec = SKCodec.Create (new SKMemoryStream (data))) {
                if (codec == null) {
                    if (opts != null) {
                        opts.OutWidth = -1;
                        opts.OutHeight = -1;
                    }
                    return null;
                }
                // Any sample size of 1 or more is used exactly as given, whereas Android rounds it
                // down to a power of two; for example, a sample size of 3 gives one third of the
                // size here but half the size on Android.
                int sample = opts == null || opts.InSampleSize < 1 ? 1 : opts.InSampleSize;
                int w = Math.Max (1, codec.Info.Width / sample), h = Math.Max (1, codec.Info.Height / sample);
                if (opts != null) {
                    opts.OutWidth = w;
                    opts.OutHeight = h;
                    if (opts.InJustDecodeBounds)
                        return null;
                }
                SKBitmap full = SKBitmap.Decode (codec, new SKImageInfo (codec.Info.Width, codec.Info.Height, SKColorType.Bgra8888, SKAlphaType.Premul));
                if (full == null)
                    return null;
                if (sample == 1)
                    return new Bitmap (full);
                SKBitmap scaled = full.Resize (new SKImageInfo (w, h, SKColorType.Bgra8888, SKAlphaType.Premul), SKFilterQuality.Low);
                full.Dispose ();
                return new Bitmap (scaled);
            }
        }

        public static Bitmap DecodeFile (string pathName, Options opts)
        {
            if (!File.Exists (pathName))
                return null;
            return Decode (File.ReadAllBytes (pathName), opts);
        }

        public static Bitmap DecodeStream (Stream stream)
        {
            return DecodeStream (stream, null, null);
        }

        /// <summary>
        /// outPadding is ignored and never filled here, whereas Android fills it for nine-patch
        /// images.
        /// </summary>
        public static Bitmap DecodeStream (Stream stream, Rect outPadding, Options opts)
        {
            if (stream == null)
                return null;
            var ms = new MemoryStream ();
            stream.CopyTo (ms);
            return Decode (ms.ToArray (), opts);
        }

        /// <summary>Decodes the drawable's file from the app's Resources/drawable*/ folders.</summary>
        public static Bitmap DecodeResource (Resources res, int id)
        {
            return DecodeResource (res, id, null);
        }

        public static Bitmap DecodeResource (Resources res, int id, Options opts)
        {
            var entry = ResourceTable.Lookup (id);
            if (entry == null)
                throw new Resources.NotFoundException ("Resource ID #0x" + id.ToString ("x"));
            string file = ResourceTable.FindFile (entry.Item1, entry.Item2);
            return file == null ? null : DecodeFile (file, opts);
        }
    }
}
