// Stand-in for Android.Content.ISharedPreferences: values kept in an XML file per name under
// the app's data folder, as Android keeps them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content
{
    [Register ("android/content/SharedPreferences", DoNotGenerateAcw = true)]
    public interface ISharedPreferences : IJavaObject
    {
        ISharedPreferencesEditor Edit ();
        bool GetBoolean (string key, bool defValue);
        string GetString (string key, string defValue);
    }

    [Register ("android/content/SharedPreferences$Editor", DoNotGenerateAcw = true)]
    public interface ISharedPreferencesEditor : IJavaObject
    {
        bool Commit ();
        ISharedPreferencesEditor PutBoolean (string key, bool value);
        ISharedPreferencesEditor PutString (string key, string value);
    }

    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences> ();
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object> ();

        SharedPreferences (string file)
        {
            this.file = file;
            if (!System.IO.File.Exists (file))
                return;
            foreach (XElement e in XDocument.Load (file).Root.Elements ()) {
                string key = (string) e.Attribute ("name");
                string v = (string) e.Attribute ("value");
                // Only these five element names are read, so any other element, such as a string
                // set that Android can store, is skipped and lost on the next save.
                switch (e.Name.LocalName) {
                case "string": values [key] = e.Value; break;
                case "boolean": values [key] = bool.Parse (v); break;
                case "int": values [key] = int.Parse (v); break;
                case "long": values [key] = long.Parse (v); break;
                case "float": values [key] = float.Parse (v, System.Globalization.CultureInfo.InvariantCulture); break;
                }
            }
        }

        public static SharedPreferences Open (string folder, string name)
        {
            string file = Path.Combine (folder, name + ".xml");
            lock (open) {
                SharedPreferences p;
                if (!open.TryGetValue (file, out p))
                    open [file] = p = new SharedPreferences (file);
                return p;
            }
        }

        T Read<T> (string key, T defValue)
        {
            lock (values) {
                object v;
                // A value stored under a different type returns defValue here, whereas Android's
                // getters throw ClassCastException.
                return values.TryGetValue (key, out v) && v is T t ? t : defValue;
            }
        }

        public bool GetBoolean (string key, bool defValue) { return Read (key, defValue); }
        public string GetString (string key, string defValue) { return Read (key, defValue); }

        public ISharedPreferencesEditor Edit ()
        {
            return new Editor (this);
        }

        void Save ()
        {
            var root = new XElement ("map");
            lock (values) {
                foreach (var kv in values) {
                    switch (kv.Value) {
                    case string s: root.Add (new XElement ("string", new XAttribute ("name", kv.Key), s)); break;
                    case bool b: root.Add (new XElement ("boolean", new XAttribute ("name", kv.Key), new XAttribute ("value", b ? "true" : "false"))); break;
                    case int i: root.Add (new XElement ("int", new XAttribute ("name", kv.Key), new XAttribute ("value", i))); break;
                    case long l: root.Add (new XElement ("long", new XAttribute ("name", kv.Key), new XAttribute ("value", l))); break;
                    case float f: root.Add (new XElement ("float", new XAttribute ("name", kv.Key), new XAttribute ("value", f.ToString (System.Globalization.CultureInfo.InvariantCulture)))); break;
                    }
                }
                Directory.CreateDirectory (Path.GetDirectoryName (file));
                new XDocument (root).Save (file);
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object> ();

            public Editor (SharedPreferences prefs)
            {
                this.prefs = prefs;
            }

            ISharedPreferencesEditor Put (string key, object value)
            {
                changes [key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean (string key, bool value) { return Put (key, value); }
            public ISharedPreferencesEditor PutString (string key, string value) { return Put (key, value); }

            public bool Commit ()
            {
                lock (prefs.values) {
                    foreach (var kv in changes) {
                        if (kv.Value == null)
                            prefs.values.Remove (kv.Key);
                        else
                            prefs.values [kv.Key] = kv.Value;
                    }
                }
                // Commit always returns true here, and a failed write throws from Save; Android's
                // commit returns false when the write fails.
                prefs.Save ();
                return true;
            }
        }
    }
}
