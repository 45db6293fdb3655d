// Stand-in for Android.Graphics' Canvas, Paint, Matrix and Typeface over SkiaSharp.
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

        public bool IsIdentity {
            get { return m.IsIdentity; }
        }

        internal SKMatrix ToSKMatrix ()
        {
            return m;
        }

        public bool PostScale (float sx, float sy) { m = m.PostConcat (SKMatrix.CreateScale (sx, sy)); return true; }
    }

    [Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public class Typeface : Java.Lang.Object
    {
        public static readonly Typeface Default = new Typeface (null);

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
    }

    [Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
    public class Paint : Java.Lang.Object
    {
        public Paint ()
        {
        }

        public float TextSize { get; set; } = 12f;
        public Typeface Typeface { get; private set; }

        public Typeface SetTypeface (Typeface typeface)
        {
            Typeface = typeface;
            return typeface;
        }

        internal SKFont Font ()
        {
            return new SKFont ((Typeface ?? Typeface.Default).SKTypeface, TextSize);
        }

        /// <summary>The width of text in pixels with this paint's font and size.</summary>
        public float MeasureText (string text)
        {
            // A null text measures as an empty string here, whereas Android's measureText throws
            // IllegalArgumentException for null.
            using (SKFont font = Font ())
                return font.MeasureText (text ?? "");
        }
    }

    /// <summary>
    /// This Canvas has no members, so nothing can be drawn through it, unlike Android's Canvas.
    /// </summary>
    [Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
    public class Canvas : Java.Lang.Object
    {
    }
}
