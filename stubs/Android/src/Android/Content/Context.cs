// Stand-in for Android.Content.Context and ContextWrapper: one application on one phone, so
// every context shares the app's resources, assets, preferences and data folder (HOME).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
    }

    [Register ("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";
        public const string TelephonyService = "phone";
        public const string ConnectivityService = "connectivity";
        public const string WifiService = "wifi";
        public const string WindowService = "window";

        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();

        protected Context ()
        {
        }

        protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public virtual Resources Resources {
            get { return Resources.App; }
        }

        public virtual AssetManager Assets {
            get { return Resources.App.Assets; }
        }

        public virtual Looper MainLooper {
            get { return Looper.MainLooper; }
        }

        /// <summary>The app's private data folder: HOME, as Xamarin's Personal folder is.</summary>
        public virtual Java.IO.File FilesDir {
            // Unlike Android, where FilesDir is the app's own private files folder, this is the
            // home folder of the user running the program, shared with everything else that user
            // runs.
            get { return new Java.IO.File (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal)); }
        }

        public string GetString (int resId)
        {
            return Resources.GetString (resId);
        }

        public string GetString (int resId, params Java.Lang.Object[] formatArgs)
        {
            return Resources.GetString (resId, formatArgs);
        }

        public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
        {
            return SharedPreferences.Open (System.IO.Path.Combine (FilesDir.Path, "shared_prefs"), name);
        }

        public virtual void StartActivity (Intent intent)
        {
            Host.StartActivity (this, intent, -1);
        }

        public virtual void SendBroadcast (Intent intent)
        {
            Host.Broadcast (intent);
        }

        /// <summary>The phone's system services (made on first use, one each).</summary>
        public virtual Java.Lang.Object GetSystemService (string name)
        {
            if (name == LayoutInflaterService)
                return new LayoutInflater (this);
            lock (services) {
                Java.Lang.Object service;
                if (!services.TryGetValue (name, out service)) {
                    switch (name) {
                    case InputMethodService: service = new Android.Views.InputMethods.InputMethodManager (); break;
                    case TelephonyService: service = new Android.Telephony.TelephonyManager (); break;
                    case ConnectivityService: service = new Android.Net.ConnectivityManager (); break;
                    case WifiService: service = new Android.Net.Wifi.WifiManager (); break;
                    case WindowService: service = new WindowManagerImpl (); break;
                    default: return null;
                    }
                    services [name] = service;
                }
                return service;
            }
        }

        public virtual ContentResolver ContentResolver {
            get { return ContentResolver.Instance; }
        }
    }

    /// <summary>
    /// Unlike Android's ContextWrapper, this one holds no base context to delegate to; every call
    /// runs the shared Context members directly.
    /// </summary>
    [Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        protected ContextWrapper ()
        {
        }

        protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }

    [Register ("android/content/DialogInterface", DoNotGenerateAcw = true)]
    public interface IDialogInterface : IJavaObject
    {
        void Cancel ();
        void Dismiss ();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs (int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }
}
