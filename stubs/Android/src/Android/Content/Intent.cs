// Stand-in for Android.Content.Intent: action, data, target activity type and extras.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        ClearTask = 0x00008000,
        NewTask = 0x10000000,
        NoHistory = 0x40000000,
        SingleTop = 0x20000000,
        ReorderToFront = 0x00020000,
        NoAnimation = 0x00010000,
    }

    [Register ("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        Bundle extras;
        readonly List<string> categories = new List<string> ();

        public Intent ()
        {
        }

        public Intent (Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent (string action)
        {
            Action = action;
        }

        public Intent (string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent (Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            Type = o.Type;
            Component = o.Component;
            Flags = o.Flags;
            categories.AddRange (o.categories);
            if (o.extras != null)
                extras = new Bundle (o.extras);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }

        /// <summary>The activity type the intent names explicitly; null for an implicit intent.</summary>
        public Type Component { get; set; }

        public ICollection<string> Categories {
            get { return categories; }
        }

        public string DataString {
            get { return Data?.ToString (); }
        }

        public Bundle Extras {
            get { return extras == null ? null : new Bundle (extras); }
        }

        Bundle Writable {
            get { return extras ?? (extras = new Bundle ()); }
        }

        public Intent SetAction (string action) { Action = action; return this; }
        public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType (string type) { Type = type; return this; }
        public Intent SetClass (Context packageContext, Type type) { Component = type; return this; }
        public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory (string category) { categories.Add (category); return this; }

        public Intent PutExtra (string name, string value) { Writable.PutString (name, value); return this; }
        public Intent PutExtra (string name, int value) { Writable.PutInt (name, value); return this; }
        public Intent PutExtra (string name, long value) { Writable.PutLong (name, value); return this; }
        public Intent PutExtra (string name, bool value) { Writable.PutBoolean (name, value); return this; }
        public Intent PutExtra (string name, float value) { Writable.PutFloat (name, value); return this; }
        public Intent PutExtra (string name, double value) { Writable.PutDouble (name, value); return this; }
        public Intent PutExtra (string name, string[] value) { Writable.PutStringArray (name, value); return this; }
        public Intent PutExtra (string name, int[] value) { Writable.PutIntArray (name, value); return this; }
        public Intent PutExtra (string name, Bundle value) { Writable.PutBundle (name, value); return this; }
        public Intent PutExtra (string name, IParcelable value) { Writable.PutParcelable (name, value); return this; }
        public Intent PutExtras (Bundle extras) { Writable.PutAll (extras); return this; }

        public bool HasExtra (string name) { return extras != null && extras.ContainsKey (name); }
        public string GetStringExtra (string name) { return extras?.GetString (name); }
        public int GetIntExtra (string name, int defaultValue) { return extras == null ? defaultValue : extras.GetInt (name, defaultValue); }
        public long GetLongExtra (string name, long defaultValue) { return extras == null ? defaultValue : extras.GetLong (name, defaultValue); }
        public bool GetBooleanExtra (string name, bool defaultValue) { return extras == null ? defaultValue : extras.GetBoolean (name, defaultValue); }
        public float GetFloatExtra (string name, float defaultValue) { return extras == null ? defaultValue : extras.GetFloat (name, defaultValue); }
        public string[] GetStringArrayExtra (string name) { return extras?.GetStringArray (name); }
        public int[] GetIntArrayExtra (string name) { return extras?.GetIntArray (name); }
        public Bundle GetBundleExtra (string name) { return extras?.GetBundle (name); }

        /// <summary>An intent that asks the user to pick the activity for target.</summary>
        public static Intent CreateChooser (Intent target, string title)
        {
            var chooser = new Intent (ActionChooser);
            chooser.Writable.PutParcelable (ExtraIntent, new IntentParcel (target));
            chooser.Writable.PutString (ExtraTitle, title);
            return chooser;
        }

        public static Intent CreateChooser (Intent target, Java.Lang.ICharSequence title)
        {
            return CreateChooser (target, title?.ToString ());
        }

        /// <summary>The intent a chooser carries.</summary>
        public Intent ChooserTarget {
            get { return (extras?.GetParcelable (ExtraIntent) as IntentParcel)?.Intent; }
        }

        sealed class IntentParcel : Java.Lang.Object, IParcelable
        {
            public IntentParcel (Intent intent)
            {
                Intent = intent;
            }

            public Intent Intent { get; private set; }
        }

        public override string ToString ()
        {
            return "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Data != null ? "dat=" + Data + " " : "")
                + (Component != null ? "cmp=" + Component.FullName + " " : "") + "}";
        }
    }
}
