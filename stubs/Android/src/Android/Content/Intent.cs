// Stand-in for Android.Content.Intent: action, data, target activity type and extras.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    [Register ("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        Bundle extras;
        readonly List<string> categories = new List<string> ();

        /// <summary>
        /// The context is ignored and Component keeps the Type itself, where Android's Intent
        /// stores a ComponentName built from the context's package and the class name.
        /// </summary>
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

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }

        /// <summary>The activity type the intent names explicitly; null for an implicit intent.</summary>
        public Type Component { get; set; }

        public string DataString {
            get { return Data?.ToString (); }
        }

        Bundle Writable {
            get { return extras ?? (extras = new Bundle ()); }
        }

        public Intent AddCategory (string category) { categories.Add (category); return this; }

        public Intent PutExtra (string name, string value) { Writable.PutString (name, value); return this; }
        public Intent PutExtra (string name, int value) { Writable.PutInt (name, value); return this; }

        public string GetStringExtra (string name) { return extras?.GetString (name); }
        public int GetIntExtra (string name, int defaultValue) { return extras == null ? defaultValue : extras.GetInt (name, defaultValue); }

        /// <summary>An intent that asks the user to pick the activity for target.</summary>
        public static Intent CreateChooser (Intent target, string title)
        {
            var chooser = new Intent (ActionChooser);
            // The target goes in wrapped in an IntentParcel, so reading this extra back yields
            // that wrapper rather than the Intent Android would return; ChooserTarget unwraps it.
            chooser.Writable.PutParcelable (ExtraIntent, new IntentParcel (target));
            chooser.Writable.PutString (ExtraTitle, title);
            return chooser;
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
