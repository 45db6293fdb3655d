// Stand-in for Android.App.Application: the one application object of the app on the phone.
using System;
using System.Reflection;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    [Register ("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : ContextWrapper
    {
        internal static Application Current;

        public Application ()
        {
        }

        protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>The application context.</summary>
        public static Context Context {
            get { return Current ?? (Current = new Application ()); }
        }

        public virtual void OnCreate ()
        {
        }

        internal static string PackageNameOf (Context context)
        {
            Assembly app = Android.Content.Res.ResourceTable.AppAssembly ?? context.GetType ().Assembly;
            return app.GetName ().Name.ToLowerInvariant ();
        }

        internal static string VersionName {
            get {
                Assembly app = Android.Content.Res.ResourceTable.AppAssembly;
                return app == null ? "1.0" : app.GetName ().Version.ToString (2);
            }
        }
    }
}
