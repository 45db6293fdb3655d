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

    /// <summary>
    /// Values live only in an in-memory dictionary here, and unlike Android's Bundle this class
    /// does not implement Parcelable.
    /// </summary>
    [Register ("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object> ();

        public Bundle ()
        {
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
        public void PutBoolean (string key, bool value) { values [key] = value; }
        public void PutParcelable (string key, IParcelable value) { values [key] = value; }

        public string GetString (string key) { return Read<string> (key, null); }
        public string GetString (string key, string defaultValue) { return Read (key, defaultValue); }
        public int GetInt (string key) { return Read (key, 0); }
        public int GetInt (string key, int defaultValue) { return Read (key, defaultValue); }
        public bool GetBoolean (string key) { return Read (key, false); }
        public bool GetBoolean (string key, bool defaultValue) { return Read (key, defaultValue); }
        public Java.Lang.Object GetParcelable (string key) { return Read<Java.Lang.Object> (key, null); }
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
        public Java.Lang.Object Obj;
    }
}
