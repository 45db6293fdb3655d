// Stand-in for Android.App.Activity: its life cycle is run by Host (StartActivity, Finish,
// Back); its window holds a decor view whose content frame (android:id/content) takes the
// layout given to SetContentView; its options menu is made after it resumes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.App
{
    [Register ("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : ContextThemeWrapper
    {
        internal enum LifeState
        {
            Initialized,
            Created,
            Started,
            Resumed,
            Paused,
            Stopped,
            Destroyed,
        }

        Window window;
        readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog> ();
        string title;
        internal LifeState State;
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal IMenu OptionsMenu;

        public Activity ()
        {
        }

        protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public Intent Intent { get; set; }

        public virtual Window Window {
            get { return window ?? (window = new Window (this)); }
        }

        public LayoutInflater LayoutInflater {
            get { return new LayoutInflater (this); }
        }

        public IWindowManager WindowManager {
            get { return (IWindowManager) GetSystemService (WindowService); }
        }

        public bool IsFinishing { get; internal set; }

        public string Title {
            get { return title; }
            set {
                title = value;
                OnTitleChanged (value == null ? null : new Java.Lang.String (value), TitleColor);
                Host.NotifyChanged ();
            }
        }

        protected virtual void OnTitleChanged (Java.Lang.ICharSequence title, Android.Graphics.Color color)
        {
        }

        public void SetTitle (int titleId)
        {
            Title = GetString (titleId);
        }

        public Android.Graphics.Color TitleColor { get; set; }

        public ScreenOrientation RequestedOrientation { get; set; }

        // Life cycle

        protected virtual void OnCreate (Bundle savedInstanceState)
        {
        }

        protected virtual void OnPostCreate (Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart ()
        {
        }

        protected virtual void OnRestart ()
        {
        }

        protected virtual void OnResume ()
        {
        }

        protected virtual void OnPostResume ()
        {
        }

        protected virtual void OnPause ()
        {
        }

        protected virtual void OnStop ()
        {
        }

        protected virtual void OnDestroy ()
        {
        }

        protected virtual void OnSaveInstanceState (Bundle outState)
        {
        }

        protected virtual void OnRestoreInstanceState (Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
        {
        }

        public virtual void OnBackPressed ()
        {
            Finish ();
        }

        bool trackingBack;

        /// <summary>Back is tracked on its way down and acted on when it comes up, as on Android.</summary>
        public virtual bool OnKeyDown (Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back) {
                trackingBack = true;
                return true;
            }
            return false;
        }

        public virtual bool OnKeyUp (Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back && trackingBack) {
                trackingBack = false;
                OnBackPressed ();
                return true;
            }
            return false;
        }

        /// <summary>Called by the inflater for every element; the fragment activities answer &lt;fragment&gt; here.</summary>
        public virtual View OnCreateView (string name, Context context, IAttributeSet attrs)
        {
            return null;
        }

        public virtual View OnCreateView (View parent, string name, Context context, IAttributeSet attrs)
        {
            // Unlike Android's Activity, which inflates a <fragment> element itself in this
            // four-argument form, this stub passes every element on to the three-argument form, so
            // a plain Activity gives null for <fragment>.
            return OnCreateView (name, context, attrs);
        }

        // Host's calls into the life cycle

        internal void PerformCreate (Bundle state)
        {
            OnCreate (state);
            State = LifeState.Created;
            // Here OnRestoreInstanceState runs straight after OnCreate, before OnStart, while
            // Android calls it between OnStart and OnPostCreate.
            if (state != null)
                OnRestoreInstanceState (state);
        }

        internal void PerformStart (bool restart)
        {
            if (restart)
                OnRestart ();
            OnStart ();
            State = LifeState.Started;
        }

        internal void PerformPostCreate (Bundle state)
        {
            OnPostCreate (state);
        }

        internal void PerformResume ()
        {
            OnResume ();
            State = LifeState.Resumed;
            OnPostResume ();
            if (OptionsMenu == null)
                PerformCreateOptionsMenu ();
        }

        internal void PerformCreateOptionsMenu ()
        {
            var menu = new Menu (this);
            OptionsMenu = menu;
            // The results of OnCreateOptionsMenu and OnPrepareOptionsMenu are ignored in this
            // stub, so a false from either still leaves the menu in OptionsMenu, where Android
            // would not show the menu.
            OnCreateOptionsMenu (menu);
            OnPrepareOptionsMenu (menu);
            Host.NotifyChanged ();
        }

        internal void PerformPause ()
        {
            OnPause ();
            State = LifeState.Paused;
        }

        internal void PerformStop ()
        {
            // The saved bundle is thrown away here, so neither OnCreate nor OnRestoreInstanceState
            // ever gets it back, unlike Android, which keeps it to recreate the activity.
            OnSaveInstanceState (new Bundle ());
            OnStop ();
            State = LifeState.Stopped;
        }

        internal void PerformDestroy ()
        {
            foreach (Dialog d in managedDialogs.Values)
                if (d.IsShowing)
                    d.Dismiss ();
            OnDestroy ();
            State = LifeState.Destroyed;
        }

        internal void PerformActivityResult (int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult (requestCode, resultCode, data);
        }

        // Menus

        public virtual bool OnCreateOptionsMenu (IMenu menu)
        {
            return true;
        }

        public virtual bool OnPrepareOptionsMenu (IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected (IMenuItem item)
        {
            return false;
        }

        public virtual bool OnMenuItemSelected (int featureId, IMenuItem item)
        {
            return OnOptionsItemSelected (item);
        }

        // Content

        public virtual void SetContentView (int layoutResID)
        {
            ViewGroup content = ContentFrame;
            content.RemoveAllViews ();
            LayoutInflater.Inflate (layoutResID, content, true);
            OnContentChanged ();
        }

        public virtual void SetContentView (View view)
        {
            ViewGroup content = ContentFrame;
            content.RemoveAllViews ();
            content.AddView (view);
            OnContentChanged ();
        }

        public virtual void OnContentChanged ()
        {
        }

        ViewGroup ContentFrame {
            get { return (ViewGroup) Window.DecorView.FindViewById (Android.Resource.Id.Content); }
        }

        public virtual View FindViewById (int id)
        {
            return Window.FindViewById (id);
        }

        public T FindViewById<T> (int id) where T : View
        {
            return (T) FindViewById (id);
        }

        // Threads, activities, results

        public void RunOnUiThread (Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action ();
            else
                new Handler (Looper.MainLooper).Post (action);
        }

        public override void StartActivity (Intent intent)
        {
            Host.StartActivity (this, intent, -1);
        }

        public virtual void Finish ()
        {
            Host.Finish (this);
        }

        /// <summary>Finishes the activity this one started with requestCode, if it is still there.</summary>
        public virtual void FinishActivity (int requestCode)
        {
            Host.FinishActivity (this, requestCode);
        }

        // Managed dialogs

        protected virtual Dialog OnCreateDialog (int id)
        {
            return null;
        }

        protected virtual Dialog OnCreateDialog (int id, Bundle args)
        {
            return OnCreateDialog (id);
        }

        protected virtual void OnPrepareDialog (int id, Dialog dialog)
        {
        }

        public void ShowDialog (int id)
        {
            Dialog d;
            if (!managedDialogs.TryGetValue (id, out d)) {
                d = OnCreateDialog (id, null);
                if (d == null)
                    throw new ArgumentException ("Activity#onCreateDialog did not create a dialog for id " + id);
                managedDialogs [id] = d;
            }
            OnPrepareDialog (id, d);
            d.Show ();
        }
    }
}
