// Stand-in for the Android system around the app (activity manager, window manager, the
// Xamarin runtime's start-up): not an Android API. The phone (stubs/Phone) and the tests drive
// the app through it: start the launcher activity or an intent, run the UI loop, look at the
// top activity, its views, toasts, dialogs and the intents handed to other apps, press Back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class Host
    {
        static readonly object sync = new object ();
        static readonly List<Activity> stack = new List<Activity> ();
        static readonly List<Dialog> dialogs = new List<Dialog> ();
        static readonly List<PopupWindow> popups = new List<PopupWindow> ();
        static readonly List<string> toasts = new List<string> ();
        static readonly List<Intent> otherApps = new List<Intent> ();
        static long version;
        static bool resolverInstalled;

        /// <summary>Counts the changes; the phone reprints the screen when it moves.</summary>
        public static long Version {
            get { return System.Threading.Interlocked.Read (ref version); }
        }

        /// <summary>The app assembly that was started.</summary>
        public static Assembly App { get; private set; }

        /// <summary>Tells the phone that something on screen may have changed (for the stand-ins).</summary>
        public static void NotifyChanged ()
        {
            System.Threading.Interlocked.Increment (ref version);
        }

        // Start-up

        /// <summary>
        /// Prepares the app as Xamarin's runtime does (resource ids, `Name.dll` loading, each binding
        /// assembly's type registrations, the Application object) and queues the start of intent,
        /// or of the activity marked MainLauncher.
        /// </summary>
        public static void Start (Assembly app, Intent intent = null)
        {
            // A phone started again (a new test, say) begins with an empty screen.
            foreach (Activity left in Activities) {
                if (left.State != Activity.LifeState.Destroyed)
                    left.Window.Detach ();
            }
            lock (sync) {
                stack.Clear ();
                dialogs.Clear ();
                popups.Clear ();
                toasts.Clear ();
                otherApps.Clear ();
            }
            App = app;
            ResourceTable.AppAssembly = app;
            InstallResolver ();
            foreach (Assembly a in LoadReferences (app))
                Java.Interop.TypeManager.RegisterAssembly (a);
            Type appType = app.GetTypes ().FirstOrDefault (t => typeof (Application).IsAssignableFrom (t) && t.GetCustomAttribute<ApplicationAttribute> () != null);
            Application.Current = appType == null ? new Application () : (Application) Activator.CreateInstance (appType);
            Application.Current.OnCreate ();
            Intent start = intent ?? LauncherIntent (app);
            Post (() => StartActivity (Application.Current, start, -1));
        }

        /// <summary>The intent that starts the activity marked MainLauncher.</summary>
        public static Intent LauncherIntent (Assembly app)
        {
            Type launcher = app.GetTypes ().FirstOrDefault (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
            if (launcher == null)
                throw new InvalidOperationException ("No activity with MainLauncher = true in " + app.GetName ().Name);
            var intent = new Intent (Intent.ActionMain) { Component = launcher };
            intent.AddCategory (Intent.CategoryLauncher);
            return intent;
        }

        /// <summary>The intent Android makes when a link (eldeto://...) is opened.</summary>
        public static Intent LinkIntent (string uri)
        {
            var intent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (uri));
            intent.AddCategory (Intent.CategoryBrowsable);
            return intent;
        }

        static IEnumerable<Assembly> LoadReferences (Assembly app)
        {
            var seen = new HashSet<string> ();
            var queue = new Queue<Assembly> ();
            queue.Enqueue (app);
            while (queue.Count > 0) {
                Assembly a = queue.Dequeue ();
                if (!seen.Add (a.GetName ().Name))
                    continue;
                yield return a;
                foreach (AssemblyName r in a.GetReferencedAssemblies ()) {
                    if (r.Name.StartsWith ("System", StringComparison.Ordinal) || r.Name.StartsWith ("Microsoft", StringComparison.Ordinal) || r.Name == "netstandard" || r.Name == "mscorlib")
                        continue;
                    Assembly loaded;
                    try {
                        loaded = Assembly.Load (r);
                    } catch (FileNotFoundException) {
                        continue;
                    }
                    queue.Enqueue (loaded);
                }
            }
            foreach (string file in Directory.GetFiles (AppContext.BaseDirectory, "*.dll")) {
                string name = Path.GetFileNameWithoutExtension (file);
                if (seen.Contains (name) || name.StartsWith ("System", StringComparison.Ordinal) || name.StartsWith ("Microsoft", StringComparison.Ordinal))
                    continue;
                Assembly a;
                try {
                    a = Assembly.Load (new AssemblyName (name));
                } catch (Exception) {
                    continue;
                }
                if (a.GetType ("Java.Interop.__TypeRegistrations") != null && seen.Add (name))
                    yield return a;
            }
        }

        /// <summary>
        /// Xamarin's loader takes "Name.dll" as an assembly name and loads Name from the app. .NET
        /// wants the assembly it gets back to bear the name asked for, so once Name is loaded (from
        /// the app folder, or the framework) an empty assembly called "Name.dll" answers the call.
        /// </summary>
        static void InstallResolver ()
        {
            lock (sync) {
                if (resolverInstalled)
                    return;
                resolverInstalled = true;
            }
            AssemblyLoadContext.Default.Resolving += (context, name) => {
                if (!name.Name.EndsWith (".dll", StringComparison.OrdinalIgnoreCase))
                    return null;
                string simple = name.Name.Substring (0, name.Name.Length - 4);
                string file = Path.Combine (AppContext.BaseDirectory, simple + ".dll");
                if (File.Exists (file))
                    context.LoadFromAssemblyPath (file);
                else
                    context.LoadFromAssemblyName (new AssemblyName (simple));
                var named = new System.Reflection.Emit.PersistedAssemblyBuilder (new AssemblyName (name.Name), typeof (object).Assembly);
                named.DefineDynamicModule (name.Name);
                var image = new MemoryStream ();
                named.Save (image);
                image.Position = 0;
                return context.LoadFromStream (image);
            };
        }

        // The UI loop

        /// <summary>Queues an action for the UI thread.</summary>
        public static void Post (Action action)
        {
            new Handler (Looper.MainLooper).Post (action);
        }

        // What is on screen

        /// <summary>The activities, bottom first.</summary>
        public static IList<Activity> Activities {
            get { lock (sync) return stack.ToList (); }
        }

        /// <summary>The activity on top (null once the app has left the screen).</summary>
        public static Activity CurrentActivity {
            get { lock (sync) return stack.LastOrDefault (a => !a.IsFinishing) ?? stack.LastOrDefault (); }
        }

        /// <summary>The dialogs on screen, oldest first: a dialog is a window of its activity, seen only while that activity is in front.</summary>
        public static IList<Dialog> Dialogs {
            get { lock (sync) return dialogs.Where (d => InFront (d.Context)).ToList (); }
        }

        /// <summary>The popup windows on screen, oldest first (as dialogs, those of the activity in front).</summary>
        public static IList<PopupWindow> Popups {
            get { lock (sync) return popups.Where (p => InFront (p.Context)).ToList (); }
        }

        static bool InFront (Context owner)
        {
            return !(owner is Activity) || owner == CurrentActivity;
        }

        /// <summary>The texts of the toasts shown so far, oldest first.</summary>
        public static IList<string> Toasts {
            get { lock (sync) return toasts.ToList (); }
        }

        /// <summary>Intents handed to other apps (browser, dialer, mail, chooser, media scanner...), oldest first.</summary>
        public static IList<Intent> OtherApps {
            get { lock (sync) return otherApps.ToList (); }
        }

        /// <summary>The options menu of an activity as last made (null before it resumed).</summary>
        public static IMenu MenuOf (Activity activity)
        {
            return activity.OptionsMenu;
        }

        /// <summary>The entry name of a resource id ("search_button", "android:id/home"...); null if unknown.</summary>
        public static string IdName (int id)
        {
            return ResourceTable.Name (id);
        }

        /// <summary>The id of an id name: the app's (as in @+id/name), else the platform's (home, button1...); 0 if unknown.</summary>
        public static int IdOf (string name)
        {
            int id = ResourceTable.Id ("id", name);
            return id != 0 ? id : ResourceTable.Id ("id", name.StartsWith ("android:", StringComparison.Ordinal) ? name : "android:" + name);
        }

        internal static void ShowToast (string text)
        {
            lock (sync)
                toasts.Add (text);
            NotifyChanged ();
        }

        internal static void DialogShown (Dialog d)
        {
            lock (sync) {
                dialogs.Remove (d);
                dialogs.Add (d);
            }
            NotifyChanged ();
        }

        internal static void DialogDismissed (Dialog d)
        {
            lock (sync)
                dialogs.Remove (d);
            NotifyChanged ();
        }

        internal static void PopupShown (PopupWindow p)
        {
            lock (sync)
                popups.Add (p);
            NotifyChanged ();
        }

        internal static void PopupDismissed (PopupWindow p)
        {
            lock (sync)
                popups.Remove (p);
            NotifyChanged ();
        }

        internal static void Broadcast (Intent intent)
        {
            lock (sync)
                otherApps.Add (intent);
            NotifyChanged ();
        }

        // Input

        /// <summary>The Back key: cancels the top dialog if it may be cancelled, else goes to the activity.</summary>
        public static void Back ()
        {
            PopupWindow popup = Popups.LastOrDefault ();
            if (popup != null) {
                popup.Dismiss ();
                return;
            }
            Dialog top = Dialogs.LastOrDefault ();
            if (top != null) {
                if (top.Cancelable)
                    top.Cancel ();
                return;
            }
            Activity a = CurrentActivity;
            if (a == null)
                return;
            // The key goes to the views before the keyboard (DispatchKeyEventPreIme), then to the activity.
            View root = a.Window.DecorView;
            var down = new KeyEvent (KeyEventActions.Down, Keycode.Back);
            if (!root.DispatchKeyEventPreIme (down))
                a.OnKeyDown (Keycode.Back, down);
            var up = new KeyEvent (KeyEventActions.Up, Keycode.Back);
            if (!root.DispatchKeyEventPreIme (up))
                a.OnKeyUp (Keycode.Back, up);
        }

        /// <summary>Selects an item of the current activity's options menu (or the action bar's home item).</summary>
        public static bool SelectMenuItem (int id)
        {
            Activity a = CurrentActivity;
            if (a == null)
                return false;
            IMenuItem item = a.OptionsMenu?.FindItem (id) ?? (id == Android.Resource.Id.Home ? new MenuItem (a.OptionsMenu as Menu ?? new Menu (a), id, "") : null);
            if (item == null)
                return false;
            return a.OnMenuItemSelected (0, item);
        }

        // The activity manager

        internal static Type Resolve (Intent intent)
        {
            if (intent.Component != null)
                return intent.Component;
            Assembly app = App ?? ResourceTable.AppAssembly;
            if (app == null || intent.Action == null)
                return null;
            foreach (Type t in app.GetTypes ()) {
                if (!typeof (Activity).IsAssignableFrom (t))
                    continue;
                foreach (IntentFilterAttribute f in t.GetCustomAttributes<IntentFilterAttribute> ()) {
                    if (!f.Actions.Contains (intent.Action))
                        continue;
                    if (f.DataScheme != null && (intent.Data == null || intent.Data.Scheme != f.DataScheme))
                        continue;
                    if (f.DataHost != null && (intent.Data == null || intent.Data.Host != f.DataHost))
                        continue;
                    return t;
                }
            }
            return null;
        }

        internal static void StartActivity (Context from, Intent intent, int requestCode)
        {
            if (!Looper.MainLooper.IsCurrentThread) {
                Post (() => StartActivity (from, intent, requestCode));
                return;
            }
            Type type = Resolve (intent);
            if (type == null) {
                // No activity of the app takes it: another app of the phone does (browser, dialer, chooser...).
                lock (sync)
                    otherApps.Add (intent);
                NotifyChanged ();
                return;
            }
            var activity = (Activity) Activator.CreateInstance (type);
            activity.Intent = intent;
            activity.Title = type.GetCustomAttribute<ActivityAttribute> ()?.Label;
            activity.Caller = from as Activity;
            activity.RequestCode = requestCode;
            Activity previous = CurrentActivity;
            if (previous != null && previous.State == Activity.LifeState.Resumed)
                previous.PerformPause ();
            lock (sync)
                stack.Add (activity);
            NotifyChanged ();
            activity.PerformCreate (null);
            if (activity.IsFinishing && activity.State != Activity.LifeState.Destroyed) {
                RemoveFinished (activity, previous);
                return;
            }
            activity.PerformStart (false);
            activity.PerformPostCreate (null);
            if (!activity.IsFinishing)
                activity.PerformResume ();
            activity.Window.DecorView.RequestLayout ();
            if (previous != null && previous.State == Activity.LifeState.Paused)
                previous.PerformStop ();
            if (activity.IsFinishing)
                Finish (activity);
        }

        internal static void Finish (Activity activity)
        {
            activity.IsFinishing = true;
            if (!Looper.MainLooper.IsCurrentThread) {
                Post (() => Finish (activity));
                return;
            }
            // As on Android, an activity finished from its own start-up goes once that start-up is over.
            if (activity.State == Activity.LifeState.Initialized || activity.State == Activity.LifeState.Destroyed)
                return;
            Post (() => RemoveFinished (activity, null));
        }

        internal static void FinishActivity (Activity caller, int requestCode)
        {
            foreach (Activity a in Activities)
                if (a.Caller == caller && a.RequestCode == requestCode && requestCode >= 0)
                    Finish (a);
        }

        static void RemoveFinished (Activity activity, Activity resumeInstead)
        {
            if (activity.State == Activity.LifeState.Destroyed)
                return;
            bool wasTop;
            lock (sync)
                wasTop = stack.LastOrDefault () == activity;
            if (activity.State == Activity.LifeState.Resumed)
                activity.PerformPause ();
            lock (sync)
                stack.Remove (activity);
            Activity below = CurrentActivity;
            if (wasTop && below != null && !below.IsFinishing) {
                if (activity.Caller == below && activity.RequestCode >= 0)
                    below.PerformActivityResult (activity.RequestCode, activity.ResultCode, null);
                if (below.State == Activity.LifeState.Stopped)
                    below.PerformStart (true);
                if (below.State != Activity.LifeState.Resumed)
                    below.PerformResume ();
                below.Window.DecorView.RequestLayout ();
            }
            if (activity.State == Activity.LifeState.Paused || activity.State == Activity.LifeState.Started)
                activity.PerformStop ();
            activity.PerformDestroy ();
            activity.Window.Detach ();
            NotifyChanged ();
        }
    }
}
