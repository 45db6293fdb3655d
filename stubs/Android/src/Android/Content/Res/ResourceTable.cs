// Stand-in for the Android resource system (aapt's table and the resource files on the phone):
// ids map to names through the app's generated Resource class (by reflection); the files are
// read from the Resources/ folder beside the app (values/*.xml, layout/, menu/, ...).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public static class ResourceTable
    {
        static readonly object sync = new object ();
        static Assembly appAssembly;
        static Dictionary<int, Tuple<string, string>> names;
        static Dictionary<string, int> ids;
        static Dictionary<string, XElement> values;
        static string folder;

        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        static readonly Dictionary<string, string> typeOfClass = new Dictionary<string, string> {
            { "Animation", "anim" }, { "Animator", "animator" }, { "Array", "array" }, { "Attribute", "attr" },
            { "Boolean", "bool" }, { "Color", "color" }, { "Dimension", "dimen" }, { "Drawable", "drawable" },
            { "Id", "id" }, { "Integer", "integer" }, { "Layout", "layout" }, { "Menu", "menu" }, { "String", "string" },
            { "Style", "style" }, { "Raw", "raw" }, { "Xml", "xml" }, { "Plurals", "plurals" },
        };

        /// <summary>The app whose Resource class names the ids; the phone sets it at start.</summary>
        public static Assembly AppAssembly {
            get { return appAssembly; }
            set {
                lock (sync) {
                    appAssembly = value;
                    names = null;
                    ids = null;
                }
            }
        }

        /// <summary>The folder the resource files are read from (Resources/ beside the app by default).</summary>
        public static string Folder {
            get { return folder ?? Path.Combine (AppContext.BaseDirectory, "Resources"); }
            set {
                lock (sync) {
                    folder = value;
                    values = null;
                }
            }
        }

        static void LoadNames ()
        {
            if (names != null)
                return;
            var n = new Dictionary<int, Tuple<string, string>> ();
            var i = new Dictionary<string, int> ();
            var classes = new List<Type> { typeof (Android.Resource) };
            Assembly app = appAssembly;
            if (app != null) {
                Type res = app.GetTypes ().FirstOrDefault (t => t.Name == "Resource" && !t.IsNested && t.GetNestedType ("Id") != null);
                if (res != null)
                    classes.Insert (0, res);
            }
            foreach (Type res in classes) {
                string prefix = res == typeof (Android.Resource) ? "android:" : "";
                foreach (Type nested in res.GetNestedTypes ()) {
                    string type;
                    if (!typeOfClass.TryGetValue (nested.Name, out type))
                        continue;
                    foreach (FieldInfo f in nested.GetFields (BindingFlags.Public | BindingFlags.Static)) {
                        if (f.FieldType != typeof (int))
                            continue;
                        int id = (int) f.GetValue (null);
                        // The platform's entries are named as on Android (android:id/home).
                        string name = prefix == "" ? f.Name : prefix + f.Name.ToLowerInvariant ();
                        if (!n.ContainsKey (id))
                            n [id] = Tuple.Create (type, name);
                        i [type + "/" + name] = id;
                    }
                }
            }
            ids = i;
            names = n;
        }

        /// <summary>The type and entry name of an id ("layout", "Splash"); null if unknown.</summary>
        public static Tuple<string, string> Lookup (int id)
        {
            lock (sync) {
                LoadNames ();
                Tuple<string, string> t;
                names.TryGetValue (id, out t);
                return t;
            }
        }

        /// <summary>The entry name of an id, or null.</summary>
        public static string Name (int id)
        {
            return Lookup (id)?.Item2;
        }

        /// <summary>The id of type/name (name may carry "android:"); 0 if none.</summary>
        public static int Id (string type, string name)
        {
            lock (sync) {
                LoadNames ();
                int id;
                return ids.TryGetValue (type + "/" + name, out id) ? id : 0;
            }
        }

        /// <summary>The id named name, made (as aapt does for @+id/) when the Resource class lacks it.</summary>
        public static int IdNamed (string name)
        {
            lock (sync) {
                LoadNames ();
                int id;
                if (ids.TryGetValue ("id/" + name, out id))
                    return id;
                // aapt fixes every id at build time; here a missing one is made on first use from
                // 0x7f7f0000 plus the count of ids known so far (with 120 known, 0x7f7f0078), so
                // the number depends on the order names are asked for.
                id = 0x7f7f0000 + ids.Count;
                ids ["id/" + name] = id;
                names [id] = Tuple.Create ("id", name);
                return id;
            }
        }

        /// <summary>The id a reference like "@+id/name", "@string/x" or "@android:id/home" names; 0 if none.</summary>
        public static int IdOfReference (string reference)
        {
            if (string.IsNullOrEmpty (reference) || reference [0] != '@' && reference [0] != '?')
                return 0;
            bool create = reference.StartsWith ("@+id/", StringComparison.Ordinal);
            string r = reference.Substring (1).TrimStart ('+');
            bool android = r.StartsWith ("android:", StringComparison.Ordinal);
            if (android)
                r = r.Substring (8);
            int slash = r.IndexOf ('/');
            if (slash < 0)
                return 0;
            string type = r.Substring (0, slash), name = (android ? "android:" : "") + r.Substring (slash + 1);
            return create ? IdNamed (name) : Id (type, name);
        }

        /// <summary>The resource file of a type folder (layout, menu, ...) for a name; null when missing.</summary>
        public static string FindFile (string type, string name)
        {
            // Only the bare type folder is searched, so qualified folders such as layout-land are
            // never used, and a name differing only in case is accepted as a fallback, while
            // Android's resource names are case-sensitive.
            string dir = Path.Combine (Folder, type);
            if (!Directory.Exists (dir))
                return null;
            string[] files = Directory.GetFiles (dir);
            return files.FirstOrDefault (f => Path.GetFileNameWithoutExtension (f) == name)
                ?? files.FirstOrDefault (f => string.Equals (Path.GetFileNameWithoutExtension (f), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The XML file behind a layout/menu/xml id.</summary>
        public static XDocument LoadXml (int id)
        {
            var entry = Lookup (id);
            if (entry == null)
                throw new Resources.NotFoundException ("Resource ID #0x" + id.ToString ("x"));
            string file = FindFile (entry.Item1, entry.Item2);
            if (file == null)
                throw new Resources.NotFoundException ("File res/" + entry.Item1 + "/" + entry.Item2 + ".xml from xml type " + entry.Item1 + " resource ID #0x" + id.ToString ("x"));
            return XDocument.Load (file);
        }

        static void LoadValues ()
        {
            if (values != null)
                return;
            var v = new Dictionary<string, XElement> ();
            string dir = Path.Combine (Folder, "values");
            if (Directory.Exists (dir)) {
                foreach (string file in Directory.GetFiles (dir, "*.xml").OrderBy (f => f, StringComparer.Ordinal)) {
                    foreach (XElement e in XDocument.Load (file).Root.Elements ()) {
                        string name = (string) e.Attribute ("name");
                        if (name == null)
                            continue;
                        string type = e.Name.LocalName;
                        if (type == "item")
                            type = (string) e.Attribute ("type") ?? "item";
                        else if (type == "string-array" || type == "integer-array")
                            type = "array";
                        // A name defined twice keeps the element from the file that comes later in
                        // ordinal order, where Android's build reports a duplicate resource.
                        v [type + "/" + name] = e;
                    }
                }
            }
            values = v;
        }

        /// <summary>The values element of type/name from values/*.xml; null if absent.</summary>
        public static XElement Value (string type, string name)
        {
            lock (sync) {
                LoadValues ();
                XElement e;
                values.TryGetValue (type + "/" + name, out e);
                return e;
            }
        }

        static readonly Dictionary<string, string> androidValues = new Dictionary<string, string> {
            { "color/white", "#ffffffff" }, { "color/black", "#ff000000" }, { "color/transparent", "#00000000" },
            { "color/darker_gray", "#ffaaaaaa" }, { "color/background_dark", "#ff000000" }, { "color/background_light", "#ffffffff" },
            { "string/ok", "OK" }, { "string/cancel", "Cancel" }, { "string/yes", "OK" }, { "string/no", "Cancel" },
        };

        /// <summary>Follows "@type/name" references down to a literal value (text of a values element).</summary>
        public static string Resolve (string value)
        {
            for (int depth = 0; depth < 10 && value != null && value.StartsWith ("@", StringComparison.Ordinal) && value.Contains ("/"); depth++) {
                string r = value.Substring (1).TrimStart ('+');
                int slash = r.IndexOf ('/');
                string type = r.Substring (0, slash), name = r.Substring (slash + 1);
                if (type.StartsWith ("android:", StringComparison.Ordinal)) {
                    string v;
                    // Only the few platform values in androidValues are known; any other @android:
                    // reference gives null, while Android has every platform resource.
                    return androidValues.TryGetValue (type.Substring (8) + "/" + name, out v) ? v : null;
                }
                XElement e = Value (type, name);
                if (e == null)
                    return null;
                value = Text (e);
            }
            return value;
        }

        /// <summary>The text of a values element, with Android's quoting and escapes undone.</summary>
        public static string Text (XElement e)
        {
            string raw = string.Concat (e.Nodes ().Select (n => n is XText t ? t.Value : n.ToString ()));
            var sb = new System.Text.StringBuilder ();
            bool quoted = false;
            for (int i = 0; i < raw.Length; i++) {
                char c = raw [i];
                if (c == '\\' && i + 1 < raw.Length) {
                    char n = raw [++i];
                    sb.Append (n == 'n' ? '\n' : n == 't' ? '\t' : n);
                } else if (c == '"') {
                    quoted = !quoted;
                } else if (!quoted && char.IsWhiteSpace (c)) {
                    if (sb.Length > 0 && sb [sb.Length - 1] != ' ')
                        sb.Append (' ');
                } else {
                    sb.Append (c);
                }
            }
            return quoted ? sb.ToString () : sb.ToString ().Trim ();
        }

        /// <summary>A colour "#rgb", "#argb", "#rrggbb" or "#aarrggbb" (or a reference to one) as ARGB.</summary>
        public static int ParseColor (string value)
        {
            value = Resolve (value);
            if (value == null || !value.StartsWith ("#", StringComparison.Ordinal))
                throw new FormatException ("Not a colour: " + value);
            string hex = value.Substring (1);
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat (hex.Select (c => new string (c, 2)));
            uint argb = uint.Parse (hex, NumberStyles.HexNumber);
            if (hex.Length == 6)
                argb |= 0xff000000;
            return unchecked ((int) argb);
        }

        /// <summary>A dimension ("12dp", "14sp", "3px", ...) in pixels for the phone's metrics.</summary>
        public static float ParseDimension (string value, Android.Util.DisplayMetrics metrics)
        {
            value = Resolve (value)?.Trim ();
            if (string.IsNullOrEmpty (value))
                throw new FormatException ("Not a dimension: " + value);
            int end = value.Length;
            while (end > 0 && char.IsLetter (value [end - 1]))
                end--;
            float number = float.Parse (value.Substring (0, end), CultureInfo.InvariantCulture);
            switch (value.Substring (end)) {
            case "dp":
            case "dip": return number * metrics.Density;
            case "sp": return number * metrics.ScaledDensity;
            case "pt": return number * metrics.Xdpi / 72f;
            case "in": return number * metrics.Xdpi;
            case "mm": return number * metrics.Xdpi / 25.4f;
            // A number with no suffix or an unknown one is taken as pixels, where Android rejects
            // a dimension without a valid unit.
            default: return number;
            }
        }
    }
}
