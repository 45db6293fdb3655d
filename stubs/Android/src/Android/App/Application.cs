// Stand-in for Android.App.Application: the one application object of the app on the phone.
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

        /// <summary>The application context.</summary>
        public static Context Context {
            get { return Current ?? (Current = new Application ()); }
        }

        public virtual void OnCreate ()
        {
        }
    }
}
