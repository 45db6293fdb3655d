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

        public override string ToString ()
        {
            return ResourceName ?? base.ToString ();
        }
    }

    [Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
    public class ColorDrawable : Drawable
    {
        public ColorDrawable (Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    [Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable (Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
    }
}
