// Stands in for the phone the app runs on (not part of the app): it gives the app a home folder,
// loads it, starts the MainLauncher activity (or the one an eldeto:// link names, as Android does
// for the intent filter), runs the UI loop on a thread of its own, shows the screen as text and
// plays the user's commands (taps, list items, typing, search, menu, Back, what the camera sees,
// gestures) on the UI thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Phone
{
    /// <summary>
    /// One phone with the app on it. All its members may be called from any thread; the app's
    /// code runs on the phone's UI thread.
    /// </summary>
    public sealed class Device
    {
        static readonly TimeSpan CommandTimeout = TimeSpan.FromSeconds (30);

        Thread uiThread;
        int toastsShown;
        int otherAppsShown;

        /// <summary>
        /// The exception that stopped the UI thread (the app crashed), or null.
        /// </summary>
        public Exception Crash { get; private set; }

        public string DataFolder { get; private set; }

        /// <summary>
        /// The phone keeps its data (HOME, the app's database and pictures) in dataFolder.
        /// </summary>
        public Device (string dataFolder)
        {
            DataFolder = Path.GetFullPath (dataFolder);
            string home = Path.Combine (DataFolder, "home");
            // The app's personal folder (Environment.SpecialFolder.Personal), as on Android; its
            // database goes beside it, into home/Library.
            Directory.CreateDirectory (Path.Combine (home, "Documents"));
            System.Environment.SetEnvironmentVariable ("HOME", home);
        }

        /// <summary>
        /// Loads the app and starts it: the MainLauncher activity, or the activity that takes the
        /// link (eldeto://...) when one is given.
        /// </summary>
        public void Start (string link = null)
        {
            Assembly app = Assembly.Load ("Eldeto");
            var started = new ManualResetEventSlim ();
            uiThread = new Thread (() => {
                SynchronizationContext.SetSynchronizationContext (new UiContext ());
                try {
                    Host.Start (app, link == null ? null : Host.LinkIntent (link));
                    started.Set ();
                    Looper.Loop ();
                } catch (Exception e) {
                    Crash = e;
                    started.Set ();
                }
            });
            uiThread.IsBackground = true;
            uiThread.Name = "UI";
            uiThread.Start ();
            started.Wait ();
        }

        /// <summary>
        /// Closes the app's activities (so it stops its camera and drawing threads) and stops the
        /// UI loop.
        /// </summary>
        public void Quit ()
        {
            if (Crash == null && uiThread != null && uiThread.IsAlive) {
                OnUi (() => {
                    foreach (Activity a in Host.Activities.Reverse ())
                        a.Finish ();
                    return 0;
                });
                WaitIdle (0.3, 5);
            }
            Looper.MainLooper.Quit ();
            uiThread?.Join (TimeSpan.FromSeconds (5));
        }

        /// <summary>
        /// Counts the changes on screen; it moves whenever something may have changed.
        /// </summary>
        public long Version {
            get { return Host.Version; }
        }

        /// <summary>
        /// The screen as text: the activity on top and its title, its visible views (id names,
        /// types, texts, list items by position), the action bar's menu items, the popups and
        /// dialogs showing, and the toasts and other apps' screens opened since the last command.
        /// </summary>
        public string Screen ()
        {
            if (Crash != null)
                return "crash: " + Crash;
            return OnUi (Render, true);
        }

        /// <summary>
        /// Plays one command (see Program for the list); returns null when done, else what went
        /// wrong (no such view...).
        /// </summary>
        public string Do (string command)
        {
            if (Crash != null)
                return "crash: " + Crash;
            string[] words = command.Trim ().Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return null;
            string rest = command.Trim ().Substring (words [0].Length).Trim ();
            string reply = OnUi (() => {
                toastsShown = Host.Toasts.Count;
                otherAppsShown = Host.OtherApps.Count;
                return Play (words [0], words.Skip (1).ToArray (), rest);
            });
            // A search is submitted once the app has answered the typing, as a user presses Enter.
            if (words [0] != "search" || reply != null)
                return reply;
            WaitIdle ();
            return OnUi (SubmitSearch);
        }

        /// <summary>
        /// Waits until the screen shows text; returns the screen, or throws with the last screen.
        /// </summary>
        public string WaitFor (string text, double seconds = 20)
        {
            DateTime end = DateTime.UtcNow.AddSeconds (seconds);
            string screen = Screen ();
            while (!screen.Contains (text)) {
                if (DateTime.UtcNow > end || Crash != null)
                    throw new TimeoutException ("The screen does not show \"" + text + "\":\n" + screen);
                Thread.Sleep (50);
                screen = Screen ();
            }
            return screen;
        }

        /// <summary>
        /// Waits until nothing has changed on screen for quiet (at most for limit); returns the screen.
        /// </summary>
        public string WaitIdle (double quiet = 0.7, double limit = 15)
        {
            DateTime end = DateTime.UtcNow.AddSeconds (limit);
            long version = Version;
            DateTime still = DateTime.UtcNow;
            while (DateTime.UtcNow < end && Crash == null) {
                Thread.Sleep (50);
                if (Version != version) {
                    version = Version;
                    still = DateTime.UtcNow;
                } else if ((DateTime.UtcNow - still).TotalSeconds >= quiet) {
                    break;
                }
            }
            return Screen ();
        }

        /// <summary>
        /// Runs action on the UI thread and waits for it; afterDrawing: once the messages due (the
        /// layout and drawing of the last changes among them) have run, as the eye sees a frame.
        /// </summary>
        T OnUi<T> (Func<T> action, bool afterDrawing = false)
        {
            if (Thread.CurrentThread == uiThread)
                return action ();
            T result = default (T);
            Exception error = null;
            var done = new ManualResetEventSlim ();
            int waits = 0;
            Action run = null;
            run = () => {
                if (afterDrawing && Looper.MainLooper.NextDueIn () == 0 && waits++ < 50) {
                    Host.Post (run);
                    return;
                }
                try {
                    result = action ();
                } catch (Exception e) {
                    error = e;
                } finally {
                    done.Set ();
                }
            };
            Host.Post (run);
            DateTime end = DateTime.UtcNow + CommandTimeout;
            while (!done.Wait (100)) {
                if (Crash != null || !uiThread.IsAlive)
                    throw new InvalidOperationException ("The app crashed: " + Crash);
                if (DateTime.UtcNow > end)
                    throw new TimeoutException ("The UI thread does not answer.");
            }
            if (error != null)
                throw new InvalidOperationException ("The app failed: " + error.Message, error);
            return result;
        }

        // Commands

        string Play (string verb, string[] args, string rest)
        {
            switch (verb) {
            case "tap":
                return Tap (args);
            case "item":
                return Item (args);
            case "type":
                return Type (args);
            case "search":
                return Search (rest);
            case "menu":
                return Host.SelectMenuItem (Host.IdOf (rest)) ? null : "no menu item " + rest;
            case "back":
                Host.Back ();
                return null;
            case "scan":
                ZXing.Mobile.MobileBarcodeScanner.CameraShows = rest;
                return null;
            case "target":
                return Gestures.Target (rest);
            case "drag":
            case "pinch":
            case "twist":
                View view = args.Length > 0 ? FindView (args [0], 0) : null;
                if (view == null)
                    return "no view " + (args.Length > 0 ? args [0] : "");
                return Gestures.Play (verb, view, args.Skip (1).Select (a => float.Parse (a, System.Globalization.CultureInfo.InvariantCulture)).ToArray ());
            default:
                return "unknown command " + verb;
            }
        }

        /// <summary>
        /// tap NAME [N]: the Nth visible view whose id name, text or type name is NAME; the click
        /// goes to the nearest view from it upwards that handles clicks, as a finger's touch does.
        /// </summary>
        string Tap (string[] args)
        {
            int n = 0;
            string name = Name (args, out n);
            View view = FindView (name, n);
            if (view == null)
                return "no view " + name;
            for (View v = view; v != null; v = v.Parent as View) {
                if (!v.Enabled)
                    return name + " is disabled";
                if (v.PerformClick ())
                    return null;
            }
            return "nothing happens on " + name;
        }

        /// <summary>
        /// item LIST N: a click on the Nth item of the list or grid.
        /// </summary>
        string Item (string[] args)
        {
            int n;
            if (args.Length < 2 || !int.TryParse (args [args.Length - 1], out n))
                return "item LIST N";
            var list = FindView (string.Join (" ", args.Take (args.Length - 1)), 0) as AbsListView;
            if (list == null)
                return "no list " + args [0];
            return list.ClickItem (n) ? null : "no item " + n;
        }

        /// <summary>
        /// type FIELD TEXT: the field's text becomes TEXT.
        /// </summary>
        string Type (string[] args)
        {
            if (args.Length < 1)
                return "type FIELD TEXT";
            var field = FindView (args [0], 0) as TextView;
            if (field == null)
                return "no field " + args [0];
            field.RequestFocus ();
            field.Text = string.Join (" ", args.Skip (1));
            return null;
        }

        /// <summary>
        /// search TEXT: opens the search field (the action bar's, or the one on screen) and puts
        /// the text in; Do then submits it.
        /// </summary>
        string Search (string text)
        {
            var searchView = SearchViewOnScreen ();
            if (searchView == null)
                return "no search field";
            if (searchView.Iconified)
                searchView.Iconified = false;
            searchView.SetQuery (text, false);
            return null;
        }

        /// <summary>
        /// The keyboard's search key in the search field on screen.
        /// </summary>
        string SubmitSearch ()
        {
            var field = SearchViewOnScreen ()?.FindViewById<TextView> (Host.IdOf ("abs__search_src_text"));
            if (field == null)
                return "no search field";
            field.OnEditorAction (Android.Views.InputMethods.ImeAction.Search);
            return null;
        }

        static Xamarin.ActionbarSherlockBinding.Widget.SearchView SearchViewOnScreen ()
        {
            return Windows ().SelectMany (Visible).OfType<Xamarin.ActionbarSherlockBinding.Widget.SearchView> ().FirstOrDefault ();
        }

        static string Name (string[] args, out int n)
        {
            n = 0;
            if (args.Length > 1 && int.TryParse (args [args.Length - 1], out n))
                return string.Join (" ", args.Take (args.Length - 1));
            n = 0;
            return string.Join (" ", args);
        }

        /// <summary>
        /// The Nth visible view whose id name, text or type name is name, the topmost window
        /// first, each in the order the screen is printed.
        /// </summary>
        View FindView (string name, int n)
        {
            var found = Windows ().SelectMany (Visible).Where (v => IdName (v) == name).ToList ();
            if (found.Count == 0)
                found = Windows ().SelectMany (Visible).Where (v => (v as TextView)?.Text == name).ToList ();
            if (found.Count == 0)
                found = Windows ().SelectMany (Visible).Where (v => v.GetType ().Name == name).ToList ();
            return n < found.Count ? found [n] : null;
        }

        /// <summary>
        /// The root views the finger can reach, the topmost first: popups, dialogs, then the
        /// activity.
        /// </summary>
        static IEnumerable<View> Windows ()
        {
            foreach (PopupWindow p in Host.Popups.Reverse ())
                yield return p.DecorView;
            foreach (Dialog d in Host.Dialogs.Reverse ())
                yield return d.Window.DecorView;
            Activity a = Host.CurrentActivity;
            if (a != null)
                yield return a.Window.DecorView;
        }

        static IEnumerable<View> Visible (View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible)
                yield break;
            yield return v;
            var group = v as ViewGroup;
            if (group == null)
                yield break;
            for (int i = 0; i < group.ChildCount; i++)
                foreach (View child in Visible (group.GetChildAt (i)))
                    yield return child;
        }

        static string IdName (View v)
        {
            return v.Id > 0 ? Host.IdName (v.Id) : null;
        }

        // The screen

        string Render ()
        {
            var text = new StringBuilder ();
            Activity a = Host.CurrentActivity;
            if (a == null || a.IsFinishing && Host.Activities.All (x => x.IsFinishing)) {
                text.AppendLine ("== home screen (the app is closed) ==");
            } else {
                text.AppendLine ("== " + a.GetType ().Name + (string.IsNullOrEmpty (a.Title) ? "" : " \"" + a.Title + "\"") + " ==");
                Render (a.Window.DecorView, text, 0);
                IMenu menu = Host.MenuOf (a);
                if (menu != null) {
                    var items = new List<string> ();
                    for (int i = 0; i < menu.Size (); i++) {
                        IMenuItem item = menu.GetItem (i);
                        if (item.IsVisible)
                            items.Add ("#" + Host.IdName (item.ItemId) + " \"" + item.TitleFormatted + "\"");
                    }
                    if (items.Count > 0)
                        text.AppendLine ("menu: " + string.Join (", ", items));
                }
            }
            foreach (PopupWindow p in Host.Popups) {
                text.AppendLine ("popup:");
                Render (p.DecorView, text, 1);
            }
            foreach (Dialog d in Host.Dialogs) {
                text.AppendLine ("dialog" + (string.IsNullOrEmpty (d.Title) ? "" : " \"" + d.Title + "\"") + ":");
                Render (d.Window.DecorView, text, 1);
            }
            foreach (string toast in Host.Toasts.Skip (toastsShown))
                text.AppendLine ("toast: " + toast);
            foreach (Android.Content.Intent intent in Host.OtherApps.Skip (otherAppsShown))
                text.AppendLine ("other app: " + Describe (intent));
            return text.ToString ();
        }

        static string Describe (Android.Content.Intent intent)
        {
            if (intent.Action == Android.Content.Intent.ActionChooser)
                return "chooser \"" + intent.GetStringExtra (Android.Content.Intent.ExtraTitle) + "\" for " + Describe (intent.ChooserTarget);
            return intent.Action + (intent.Data == null ? "" : " " + intent.DataString);
        }

        static void Render (View v, StringBuilder text, int depth)
        {
            if (v.Visibility != ViewStates.Visible)
                return;
            string id = IdName (v);
            string label = (v as TextView)?.Text;
            var list = v as AbsListView;
            // A view with neither id nor text shows by its type when it handles clicks.
            if (id != null || !string.IsNullOrEmpty (label) || list != null || v.HasOnClickListeners) {
                text.Append (' ', depth * 2);
                if (id != null)
                    text.Append ('#').Append (id).Append (' ');
                text.Append (v.GetType ().Name);
                if (!string.IsNullOrEmpty (label))
                    text.Append (" \"").Append (label.Replace ("\n", "\\n")).Append ('"');
                if (!v.Enabled)
                    text.Append (" (disabled)");
                if (list != null)
                    text.Append (" items: ").Append (list.Count);
                text.AppendLine ();
                depth++;
            }
            var group = v as ViewGroup;
            if (group == null)
                return;
            // A list's rows go by their positions (headers first, as on Android).
            var positions = new Dictionary<View, int> ();
            if (list != null) {
                int headers = (v as ListView)?.HeaderViewsCount ?? 0;
                for (int p = 0; p < headers; p++)
                    positions [list.ViewAt (p)] = p;
                for (int p = Math.Max (headers, list.FirstVisiblePosition); p <= list.LastVisiblePosition; p++)
                    positions [list.ViewAt (p)] = p;
            }
            for (int i = 0; i < group.ChildCount; i++) {
                View child = group.GetChildAt (i);
                int position;
                if (positions.TryGetValue (child, out position) && child.Visibility == ViewStates.Visible) {
                    text.Append (' ', depth * 2).Append ('[').Append (position).AppendLine ("]");
                    Render (child, text, depth + 1);
                } else {
                    Render (child, text, depth);
                }
            }
        }

        /// <summary>
        /// The UI thread's synchronization context, as the Xamarin runtime installs it: work posted
        /// to it runs in the UI loop.
        /// </summary>
        sealed class UiContext : SynchronizationContext
        {
            public override void Post (SendOrPostCallback d, object state)
            {
                Host.Post (() => d (state));
            }

            public override void Send (SendOrPostCallback d, object state)
            {
                if (Looper.MainLooper.IsCurrentThread) {
                    d (state);
                    return;
                }
                var done = new ManualResetEventSlim ();
                Host.Post (() => {
                    try {
                        d (state);
                    } finally {
                        done.Set ();
                    }
                });
                done.Wait ();
            }

            public override SynchronizationContext CreateCopy ()
            {
                return this;
            }
        }
    }
}
