// Stand-in for Android.Graphics.Color (ARGB) and the geometry types Rect, RectF, Point, PointF.
using System;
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

        public Color (int r, int g, int b) : this (r, g, b, 255)
        {
        }

        public Color (int r, int g, int b, int a)
        {
            argb = ((a & 0xff) << 24) | ((r & 0xff) << 16) | ((g & 0xff) << 8) | (b & 0xff);
        }

        public byte A { get { return (byte) (argb >> 24); } }
        public byte R { get { return (byte) (argb >> 16); } }
        public byte G { get { return (byte) (argb >> 8); } }
        public byte B { get { return (byte) argb; } }

        public int ToArgb ()
        {
            return argb;
        }

        public static implicit operator int (Color c)
        {
            return c.argb;
        }

        public static int Argb (int alpha, int red, int green, int blue)
        {
            return new Color (red, green, blue, alpha).argb;
        }

        public static int Rgb (int red, int green, int blue)
        {
            return new Color (red, green, blue).argb;
        }

        public static int GetAlphaComponent (int color) { return (color >> 24) & 0xff; }
        public static int GetRedComponent (int color) { return (color >> 16) & 0xff; }
        public static int GetGreenComponent (int color) { return (color >> 8) & 0xff; }
        public static int GetBlueComponent (int color) { return color & 0xff; }

        public static Color ParseColor (string colorString)
        {
            return new Color (Android.Content.Res.ResourceTable.ParseColor (colorString));
        }

        public static Color Black { get { return new Color (unchecked ((int) 0xff000000)); } }
        public static Color White { get { return new Color (unchecked ((int) 0xffffffff)); } }
        public static Color Transparent { get { return new Color (0); } }
        public static Color Red { get { return new Color (unchecked ((int) 0xffff0000)); } }
        public static Color Green { get { return new Color (unchecked ((int) 0xff00ff00)); } }
        public static Color Blue { get { return new Color (unchecked ((int) 0xff0000ff)); } }
        public static Color Gray { get { return new Color (unchecked ((int) 0xff888888)); } }
        public static Color DarkGray { get { return new Color (unchecked ((int) 0xff444444)); } }
        public static Color LightGray { get { return new Color (unchecked ((int) 0xffcccccc)); } }
        public static Color Yellow { get { return new Color (unchecked ((int) 0xffffff00)); } }

        public override string ToString ()
        {
            return "#" + ((uint) argb).ToString ("x8");
        }
    }

    [Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
    public sealed class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;

        public Rect ()
        {
        }

        public Rect (int left, int top, int right, int bottom)
        {
            Set (left, top, right, bottom);
        }

        public void Set (int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Width () { return Right - Left; }
        public int Height () { return Bottom - Top; }
        public int CenterX () { return (Left + Right) / 2; }
        public int CenterY () { return (Top + Bottom) / 2; }
        public bool Contains (int x, int y) { return x >= Left && x < Right && y >= Top && y < Bottom; }
    }

    [Register ("android/graphics/RectF", DoNotGenerateAcw = true)]
    public sealed class RectF : Java.Lang.Object
    {
        public float Left, Top, Right, Bottom;

        public RectF ()
        {
        }

        public RectF (float left, float top, float right, float bottom)
        {
            Set (left, top, right, bottom);
        }

        public void Set (float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Width () { return Right - Left; }
        public float Height () { return Bottom - Top; }
        public float CenterX () { return (Left + Right) / 2; }
        public float CenterY () { return (Top + Bottom) / 2; }
        public bool Contains (float x, float y) { return x >= Left && x < Right && y >= Top && y < Bottom; }
    }

    [Register ("android/graphics/Point", DoNotGenerateAcw = true)]
    public class Point : Java.Lang.Object
    {
        public int X, Y;

        public Point ()
        {
        }

        public Point (int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    [Register ("android/graphics/PointF", DoNotGenerateAcw = true)]
    public class PointF : Java.Lang.Object
    {
        public float X, Y;

        public PointF ()
        {
        }

        public PointF (float x, float y)
        {
            X = x;
            Y = y;
        }

        public void Set (float x, float y)
        {
            X = x;
            Y = y;
        }

        public float Length ()
        {
            return (float) Math.Sqrt (X * X + Y * Y);
        }
    }

    public enum Format
    {
        Unknown = 0,
        Translucent = -3,
        Transparent = -2,
        Opaque = -1,
        Rgba8888 = 1,
        Rgbx8888 = 2,
        Rgb888 = 3,
        Rgb565 = 4,
    }
}
