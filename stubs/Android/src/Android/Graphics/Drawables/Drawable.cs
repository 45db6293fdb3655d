// Stand-in for Android.Graphics.Drawables: drawables are blank placeholders that remember which
// resource (or colour, or bitmap) they stand for.
using System;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    [Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public class Drawable : Java.Lang.Object
    {
        /// <summary>The resource entry (or file) it came from, if any.</summary>
        public string ResourceName { get; set; }

        public int Level { get; set; }
        public int Alpha { get; set; } = 255;
        public virtual int IntrinsicWidth { get { return -1; } }
        public virtual int IntrinsicHeight { get { return -1; } }
        public Rect Bounds { get; private set; } = new Rect ();

        public void SetBounds (int left, int top, int right, int bottom)
        {
            Bounds = new Rect (left, top, right, bottom);
        }

        public bool SetLevel (int level)
        {
            Level = level;
            return true;
        }

        public virtual void Draw (Canvas canvas)
        {
        }

        public void SetAlpha (int alpha)
        {
            Alpha = alpha;
        }

        public void SetColorFilter (Color color, PorterDuff.Mode mode)
        {
        }

        public override string ToString ()
        {
            return ResourceName ?? base.ToString ();
        }
    }

    [Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
    public class ColorDrawable : Drawable
    {
        public ColorDrawable ()
        {
        }

        public ColorDrawable (Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    [Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable (Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public BitmapDrawable (Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
        public override int IntrinsicWidth { get { return Bitmap?.Width ?? -1; } }
        public override int IntrinsicHeight { get { return Bitmap?.Height ?? -1; } }
    }
}

namespace Android.Graphics
{
    public sealed class PorterDuff
    {
        public enum Mode
        {
            Clear = 0,
            Src = 1,
            Dst = 2,
            SrcOver = 3,
            Multiply = 13,
            SrcAtop = 9,
        }
    }
}
