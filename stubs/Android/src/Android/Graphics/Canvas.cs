// Stand-in for Android.Graphics' Canvas, Paint, Matrix and Typeface over SkiaSharp.
using System;
using Android.Content.Res;
using Android.Runtime;
using SkiaSharp;

namespace Android.Graphics
{
    [Register ("android/graphics/Matrix", DoNotGenerateAcw = true)]
    public class Matrix : Java.Lang.Object
    {
        SKMatrix m = SKMatrix.Identity;

        public Matrix ()
        {
        }

        public Matrix (Matrix src)
        {
            m = src.m;
        }

        public bool IsIdentity {
            get { return m.IsIdentity; }
        }

        internal SKMatrix ToSKMatrix ()
        {
            return m;
        }

        public void Reset () { m = SKMatrix.Identity; }
        public void Set (Matrix src) { m = src.m; }
        public void SetScale (float sx, float sy) { m = SKMatrix.CreateScale (sx, sy); }
        public void SetTranslate (float dx, float dy) { m = SKMatrix.CreateTranslation (dx, dy); }
        public void SetRotate (float degrees) { m = SKMatrix.CreateRotationDegrees (degrees); }
        public bool PostScale (float sx, float sy) { m = m.PostConcat (SKMatrix.CreateScale (sx, sy)); return true; }
        public bool PostScale (float sx, float sy, float px, float py) { m = m.PostConcat (SKMatrix.CreateScale (sx, sy, px, py)); return true; }
        public bool PostTranslate (float dx, float dy) { m = m.PostConcat (SKMatrix.CreateTranslation (dx, dy)); return true; }
        public bool PostRotate (float degrees) { m = m.PostConcat (SKMatrix.CreateRotationDegrees (degrees)); return true; }
        public bool PostRotate (float degrees, float px, float py) { m = m.PostConcat (SKMatrix.CreateRotationDegrees (degrees, px, py)); return true; }
        public bool PreScale (float sx, float sy) { m = m.PreConcat (SKMatrix.CreateScale (sx, sy)); return true; }
        public bool PreTranslate (float dx, float dy) { m = m.PreConcat (SKMatrix.CreateTranslation (dx, dy)); return true; }
        public bool PreRotate (float degrees) { m = m.PreConcat (SKMatrix.CreateRotationDegrees (degrees)); return true; }

        public void MapPoints (float[] pts)
        {
            for (int i = 0; i + 1 < pts.Length; i += 2) {
                SKPoint p = m.MapPoint (pts [i], pts [i + 1]);
                pts [i] = p.X;
                pts [i + 1] = p.Y;
            }
        }

        public void GetValues (float[] values)
        {
            float[] v = m.Values;
            Array.Copy (v, values, 9);
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    [Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public class Typeface : Java.Lang.Object
    {
        public static readonly Typeface Default = new Typeface (null);
        public static readonly Typeface DefaultBold = new Typeface (null);
        public static readonly Typeface SansSerif = new Typeface (null);
        public static readonly Typeface Monospace = new Typeface (null);

        Typeface (string file)
        {
            File = file;
        }

        SKTypeface face;

        /// <summary>The font file, or null for the system font.</summary>
        public string File { get; private set; }

        internal SKTypeface SKTypeface {
            get { return face ?? (face = File != null ? SKTypeface.FromFile (File) : SKTypeface.Default); }
        }

        /// <summary>A typeface from an asset; fails as Android does when the asset is missing.</summary>
        public static Typeface CreateFromAsset (AssetManager mgr, string path)
        {
            string file = AssetManager.PathOf (path);
            if (!System.IO.File.Exists (file))
                throw new Java.Lang.RuntimeException ("native typeface cannot be made");
            return new Typeface (file);
        }

        public static Typeface Create (Typeface family, TypefaceStyle style)
        {
            return family ?? Default;
        }
    }

    public enum PaintStyle
    {
        Fill = 0,
        Stroke = 1,
        FillAndStroke = 2,
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        FilterBitmap = 2,
        Dither = 4,
    }

    [Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
    public class Paint : Java.Lang.Object
    {
        public Paint ()
        {
        }

        public Paint (PaintFlags flags)
        {
            Flags = flags;
        }

        public PaintFlags Flags { get; set; }
        public Color Color { get; set; } = Color.Black;
        public float TextSize { get; set; } = 12f;
        public float StrokeWidth { get; set; }
        public bool AntiAlias { get; set; }
        public bool FilterBitmap { get; set; }
        public bool Dither { get; set; }
        public int Alpha { get; set; } = 255;
        public Typeface Typeface { get; private set; }

        public void SetStyle (PaintStyle style)
        {
            Style = style;
        }

        public PaintStyle Style { get; set; }

        public Typeface SetTypeface (Typeface typeface)
        {
            Typeface = typeface;
            return typeface;
        }

        public void SetARGB (int a, int r, int g, int b)
        {
            Color = new Color (r, g, b, a);
        }

        internal SKFont Font ()
        {
            return new SKFont ((Typeface ?? Typeface.Default).SKTypeface, TextSize);
        }

        /// <summary>The width of text in pixels with this paint's font and size.</summary>
        public float MeasureText (string text)
        {
            using (SKFont font = Font ())
                return font.MeasureText (text ?? "");
        }

        internal SKPaint ToSKPaint ()
        {
            var c = Color;
            return new SKPaint {
                Color = new SKColor (c.R, c.G, c.B, (byte) (c.A * Alpha / 255)),
                IsAntialias = AntiAlias || (Flags & PaintFlags.AntiAlias) != 0,
                StrokeWidth = StrokeWidth,
                Style = Style == PaintStyle.Stroke ? SKPaintStyle.Stroke : Style == PaintStyle.FillAndStroke ? SKPaintStyle.StrokeAndFill : SKPaintStyle.Fill,
            };
        }
    }

    /// <summary>Draws into a bitmap (a canvas without one draws nowhere, as the phone has no screen pixels).</summary>
    [Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
    public class Canvas : Java.Lang.Object
    {
        readonly SKCanvas canvas;
        readonly int width, height;

        public Canvas ()
        {
            canvas = new SKCanvas (new SKBitmap (1, 1));
        }

        public Canvas (Bitmap bitmap)
        {
            canvas = new SKCanvas (bitmap.SKBitmap);
            width = bitmap.Width;
            height = bitmap.Height;
        }

        public int Width { get { return width; } }
        public int Height { get { return height; } }

        public int Save () { return canvas.Save (); }
        public void Restore () { canvas.Restore (); }
        public void Translate (float dx, float dy) { canvas.Translate (dx, dy); }
        public void Scale (float sx, float sy) { canvas.Scale (sx, sy); }
        public void Rotate (float degrees) { canvas.RotateDegrees (degrees); }
        public void Rotate (float degrees, float px, float py) { canvas.RotateDegrees (degrees, px, py); }

        public void DrawColor (Color color)
        {
            canvas.Clear (new SKColor (color.R, color.G, color.B, color.A));
        }

        public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint)
        {
            using (SKPaint p = paint?.ToSKPaint ())
                canvas.DrawBitmap (bitmap.SKBitmap, left, top, p);
        }

        public void DrawBitmap (Bitmap bitmap, Rect src, Rect dst, Paint paint)
        {
            DrawBitmap (bitmap, src, new RectF (dst.Left, dst.Top, dst.Right, dst.Bottom), paint);
        }

        public void DrawBitmap (Bitmap bitmap, Rect src, RectF dst, Paint paint)
        {
            SKRect s = src == null ? new SKRect (0, 0, bitmap.Width, bitmap.Height) : new SKRect (src.Left, src.Top, src.Right, src.Bottom);
            using (SKPaint p = paint?.ToSKPaint ())
                canvas.DrawBitmap (bitmap.SKBitmap, s, new SKRect (dst.Left, dst.Top, dst.Right, dst.Bottom), p);
        }

        public void DrawBitmap (Bitmap bitmap, Matrix matrix, Paint paint)
        {
            canvas.Save ();
            SKMatrix m = matrix.ToSKMatrix ();
            canvas.Concat (in m);
            DrawBitmap (bitmap, 0, 0, paint);
            canvas.Restore ();
        }

        public void DrawRect (float left, float top, float right, float bottom, Paint paint)
        {
            using (SKPaint p = paint.ToSKPaint ())
                canvas.DrawRect (new SKRect (left, top, right, bottom), p);
        }

        public void DrawRect (Rect r, Paint paint)
        {
            DrawRect (r.Left, r.Top, r.Right, r.Bottom, paint);
        }

        public void DrawRect (RectF r, Paint paint)
        {
            DrawRect (r.Left, r.Top, r.Right, r.Bottom, paint);
        }

        public void DrawCircle (float cx, float cy, float radius, Paint paint)
        {
            using (SKPaint p = paint.ToSKPaint ())
                canvas.DrawCircle (cx, cy, radius, p);
        }

        public void DrawLine (float startX, float startY, float stopX, float stopY, Paint paint)
        {
            using (SKPaint p = paint.ToSKPaint ())
                canvas.DrawLine (startX, startY, stopX, stopY, p);
        }

        public void DrawText (string text, float x, float y, Paint paint)
        {
            using (SKPaint p = paint.ToSKPaint ())
            using (SKFont f = paint.Font ())
                canvas.DrawText (text, x, y, f, p);
        }
    }
}
