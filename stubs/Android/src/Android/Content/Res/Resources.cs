// Stand-in for Android.Content.Res's Resources, Configuration and AssetManager: values come
// from ResourceTable (the app's Resources/ folder), assets from Assets/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    public enum Orientation
    {
        Portrait = 1,
        Landscape = 2,
    }

    [Register ("android/content/res/Configuration", DoNotGenerateAcw = true)]
    public sealed class Configuration : Java.Lang.Object
    {
        public Orientation Orientation = Orientation.Portrait;
    }

    [Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
    public class Resources : Java.Lang.Object
    {
        static readonly Resources app = new Resources ();
        readonly DisplayMetrics metrics = new DisplayMetrics ();
        readonly Configuration configuration = new Configuration ();
        readonly AssetManager assets = new AssetManager ();

        internal static Resources App {
            get { return app; }
        }

        /// <summary>The platform's resources (the same phone here).</summary>
        public static Resources System {
            // Unlike Android, whose system resources hold only the platform's, this is the app's
            // own object, so app ids resolve through it too.
            get { return app; }
        }

        public DisplayMetrics DisplayMetrics {
            get { return metrics; }
        }

        public Configuration Configuration {
            get { return configuration; }
        }

        public AssetManager Assets {
            get { return assets; }
        }

        XElement ValueOf (string type, int id)
        {
            var entry = ResourceTable.Lookup (id);
            if (entry == null)
                throw new NotFoundException ("Resource ID #0x" + id.ToString ("x"));
            XElement e = ResourceTable.Value (type, entry.Item2);
            if (e == null)
                throw new NotFoundException ("Resource ID #0x" + id.ToString ("x") + " (" + type + "/" + entry.Item2 + ")");
            return e;
        }

        string Literal (string type, int id)
        {
            var entry = ResourceTable.Lookup (id);
            if (entry != null && entry.Item2.StartsWith ("android:", StringComparison.Ordinal)) {
                string v = ResourceTable.Resolve ("@android:" + type + "/" + entry.Item2.Substring (8).Replace ("darkergray", "darker_gray"));
                if (v != null)
                    return v;
            }
            return ResourceTable.Resolve (ResourceTable.Text (ValueOf (type, id)));
        }

        public string GetString (int id)
        {
            return Literal ("string", id);
        }

        public string GetString (int id, params Java.Lang.Object[] formatArgs)
        {
            return JavaFormat.Format (GetString (id), formatArgs);
        }

        public bool GetBoolean (int id)
        {
            return bool.Parse (Literal ("bool", id));
        }

        public int GetInteger (int id)
        {
            return int.Parse (Literal ("integer", id), global::System.Globalization.CultureInfo.InvariantCulture);
        }

        public Android.Graphics.Color GetColor (int id)
        {
            return new Android.Graphics.Color (ResourceTable.ParseColor (Literal ("color", id)));
        }

        public float GetDimension (int id)
        {
            return ResourceTable.ParseDimension (Literal ("dimen", id), metrics);
        }

        public int GetDimensionPixelSize (int id)
        {
            float px = GetDimension (id);
            int size = (int) (px + 0.5f);
            // Negative sizes are rounded after adding 0.5, while Android subtracts 0.5 for them:
            // -1.7 px gives -1 here and -2 on Android.
            return size != 0 ? size : px == 0 ? 0 : px > 0 ? 1 : -1;
        }

        /// <summary>Drawables are blank here; a colour resource gives a ColorDrawable.</summary>
        public Drawable GetDrawable (int id)
        {
            var entry = ResourceTable.Lookup (id);
            if (entry == null)
                throw new NotFoundException ("Resource ID #0x" + id.ToString ("x"));
            if (entry.Item1 == "color")
                return new ColorDrawable (GetColor (id));
            return new Drawable { ResourceName = entry.Item2 };
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException (string name) : base (name)
            {
            }
        }
    }

    /// <summary>Java's String.format for the conversions resource strings use (%s, %d, %f, %x, %n, %%, argument indexes).</summary>
    public static class JavaFormat
    {
        public static string Format (string format, params object[] args)
        {
            if (format == null)
                return null;
            var sb = new global::System.Text.StringBuilder ();
            int next = 0;
            for (int i = 0; i < format.Length; i++) {
                char c = format [i];
                if (c != '%' || i + 1 >= format.Length) {
                    sb.Append (c);
                    continue;
                }
                int j = i + 1;
                int start = j;
                while (j < format.Length && !char.IsLetter (format [j]) && format [j] != '%')
                    j++;
                if (j >= format.Length) {
                    sb.Append (format, i, format.Length - i);
                    break;
                }
                string spec = format.Substring (start, j - start);
                char conv = format [j];
                i = j;
                if (conv == '%') {
                    sb.Append ('%');
                    continue;
                }
                if (conv == 'n') {
                    sb.Append ('\n');
                    continue;
                }
                int index = next++;
                int dollar = spec.IndexOf ('$');
                if (dollar >= 0) {
                    index = int.Parse (spec.Substring (0, dollar)) - 1;
                    spec = spec.Substring (dollar + 1);
                }
                // A missing argument becomes null, printing "null" for %s and 0 for %d, where Java
                // throws MissingFormatArgumentException.
                object arg = index < args.Length ? args [index] : null;
                int precision = -1;
                int dot = spec.IndexOf ('.');
                if (dot >= 0) {
                    precision = int.Parse (spec.Substring (dot + 1));
                    spec = spec.Substring (0, dot);
                }
                string text;
                switch (char.ToLowerInvariant (conv)) {
                case 'd': text = Convert.ToInt64 (Unbox (arg)).ToString (global::System.Globalization.CultureInfo.InvariantCulture); break;
                case 'f': text = Convert.ToDouble (Unbox (arg)).ToString ("F" + (precision < 0 ? 6 : precision), global::System.Globalization.CultureInfo.InvariantCulture); break;
                case 'x': text = Convert.ToInt64 (Unbox (arg)).ToString ("x"); break;
                default: text = arg?.ToString () ?? "null"; break;
                }
                if (char.IsUpper (conv))
                    text = text.ToUpperInvariant ();
                int width;
                if (int.TryParse (spec.TrimStart ('-', '0'), out width) && text.Length < width)
                    text = spec.StartsWith ("-", StringComparison.Ordinal) ? text.PadRight (width) : text.PadLeft (width, spec.StartsWith ("0", StringComparison.Ordinal) ? '0' : ' ');
                sb.Append (text);
            }
            return sb.ToString ();
        }

        static object Unbox (object arg)
        {
            switch (arg) {
            // A whole-valued Number is formatted as an integer, so %d accepts a Double such as 3.0
            // and prints 3, where Java throws IllegalFormatConversionException.
            case Java.Lang.Number n: return n.DoubleValue () % 1 == 0 ? (object) n.LongValue () : n.DoubleValue ();
            case Java.Lang.Object o: return o.ToString ();
            default: return arg;
            }
        }
    }

    [Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
    public sealed class AssetManager : Java.Lang.Object
    {
        /// <summary>The folder the assets are read from (Assets/ beside the app by default).</summary>
        public static string Folder { get; set; }

        static string Root {
            get { return Folder ?? Path.Combine (AppContext.BaseDirectory, "Assets"); }
        }

        public Stream Open (string fileName)
        {
            string path = Path.Combine (Root, fileName);
            if (!File.Exists (path))
                throw new Java.IO.FileNotFoundException (fileName);
            return File.OpenRead (path);
        }

        /// <summary>The file an asset is read from (for the stand-ins).</summary>
        public static string PathOf (string fileName)
        {
            return Path.Combine (Root, fileName);
        }
    }
}
