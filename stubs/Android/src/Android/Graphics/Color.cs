// Stand-in for Android.Graphics.Color (ARGB) and the geometry type Rect.
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color (int argb)
        {
            this.argb = argb;
        }

        public int ToArgb ()
        {
            return argb;
        }

        public static Color Black { get { return new Color (unchecked ((int) 0xff000000)); } }
        public static Color White { get { return new Color (unchecked ((int) 0xffffffff)); } }
        public static Color Transparent { get { return new Color (0); } }

        public override string ToString ()
        {
            return "#" + ((uint) argb).ToString ("x8");
        }
    }

    /// <summary>
    /// This Rect has no fields or methods, unlike Android's Rect.
    /// </summary>
    [Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
    public sealed class Rect : Java.Lang.Object
    {
    }

    public enum Format
    {
        Translucent = -3,
        Opaque = -1,
    }
}
