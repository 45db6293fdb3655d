// Stand-in for Android.OS.Bundle (keys to values) and IParcelable.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
    [Register ("android/os/Parcelable", DoNotGenerateAcw = true)]
    public interface IParcelable : IJavaObject
    {
    }

    [Register ("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object> ();

        public Bundle ()
        {
        }

        public Bundle (Bundle b)
        {
            if (b != null)
                PutAll (b);
        }

        public ICollection<string> KeySet ()
        {
            return new List<string> (values.Keys);
        }

        public bool IsEmpty {
            get { return values.Count == 0; }
        }

        public int Size ()
        {
            return values.Count;
        }

        public bool ContainsKey (string key)
        {
            return values.ContainsKey (key);
        }

        public void Remove (string key)
        {
            values.Remove (key);
        }

        public void Clear ()
        {
            values.Clear ();
        }

        public void PutAll (Bundle b)
        {
            foreach (var kv in b.values)
                values [kv.Key] = kv.Value;
        }

        public Java.Lang.Object Get (string key)
        {
            object v;
            values.TryGetValue (key, out v);
            if (v == null || v is Java.Lang.Object jo)
                return (Java.Lang.Object) v;
            switch (v) {
            case string s: return s;
            case int i: return i;
            case long l: return l;
            case bool b: return b;
            case float f: return f;
            case double d: return d;
            }
            return null;
        }

        T Read<T> (string key, T defaultValue)
        {
            object v;
            if (values.TryGetValue (key, out v) && v is T t)
                return t;
            return defaultValue;
        }

        public void PutString (string key, string value) { values [key] = value; }
        public void PutInt (string key, int value) { values [key] = value; }
        public void PutLong (string key, long value) { values [key] = value; }
        public void PutBoolean (string key, bool value) { values [key] = value; }
        public void PutFloat (string key, float value) { values [key] = value; }
        public void PutDouble (string key, double value) { values [key] = value; }
        public void PutIntArray (string key, int[] value) { values [key] = value; }
        public void PutStringArray (string key, string[] value) { values [key] = value; }
        public void PutStringArrayList (string key, IList<string> value) { values [key] = value; }
        public void PutIntegerArrayList (string key, IList<Java.Lang.Integer> value) { values [key] = value; }
        public void PutBundle (string key, Bundle value) { values [key] = value; }
        public void PutParcelable (string key, IParcelable value) { values [key] = value; }
        public void PutSerializable (string key, Java.IO.ISerializable value) { values [key] = value; }
        public void PutCharSequence (string key, Java.Lang.ICharSequence value) { values [key] = value; }

        public string GetString (string key) { return Read<string> (key, null); }
        public string GetString (string key, string defaultValue) { return Read (key, defaultValue); }
        public int GetInt (string key) { return Read (key, 0); }
        public int GetInt (string key, int defaultValue) { return Read (key, defaultValue); }
        public long GetLong (string key) { return Read (key, 0L); }
        public long GetLong (string key, long defaultValue) { return Read (key, defaultValue); }
        public bool GetBoolean (string key) { return Read (key, false); }
        public bool GetBoolean (string key, bool defaultValue) { return Read (key, defaultValue); }
        public float GetFloat (string key) { return Read (key, 0f); }
        public float GetFloat (string key, float defaultValue) { return Read (key, defaultValue); }
        public double GetDouble (string key) { return Read (key, 0d); }
        public int[] GetIntArray (string key) { return Read<int[]> (key, null); }
        public string[] GetStringArray (string key) { return Read<string[]> (key, null); }
        public IList<string> GetStringArrayList (string key) { return Read<IList<string>> (key, null); }
        public IList<Java.Lang.Integer> GetIntegerArrayList (string key) { return Read<IList<Java.Lang.Integer>> (key, null); }
        public Bundle GetBundle (string key) { return Read<Bundle> (key, null); }
        public Java.Lang.Object GetParcelable (string key) { return Read<Java.Lang.Object> (key, null); }
        public Java.IO.ISerializable GetSerializable (string key) { return Read<Java.IO.ISerializable> (key, null); }
        public Java.Lang.ICharSequence GetCharSequence (string key) { return Read<Java.Lang.ICharSequence> (key, null); }
    }
}

namespace Android.OS
{
    [Register ("android/os/IBinder", DoNotGenerateAcw = true)]
    public interface IBinder : IJavaObject
    {
    }

    [Register ("android/os/Binder", DoNotGenerateAcw = true)]
    public class Binder : Java.Lang.Object, IBinder
    {
    }
}

namespace Android.OS
{
    /// <summary>A message for a Handler: what it is about and an object it carries.</summary>
    [Register ("android/os/Message", DoNotGenerateAcw = true)]
    public sealed class Message : Java.Lang.Object
    {
        public int What;
        public int Arg1;
        public int Arg2;
        public Java.Lang.Object Obj;
    }
}
