// Stand-in for the Android support library's fragments (Android.Support.V4.App): Fragment,
// FragmentManager and FragmentTransaction. A manager belongs to a FragmentActivity or, as a
// child manager, to a fragment; its fragments follow its host's state (created, started,
// resumed...), and their views go into the container views named by id. Retained fragments
// keep their instance (OnDestroy is not called while retained).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    [Register ("android/support/v4/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object
    {
        internal int State;
        internal FragmentManager Manager;
        FragmentManager children;
        View view;

        public Fragment ()
        {
        }

        protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public Bundle Arguments { get; set; }
        public bool RetainInstance { get; set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsDetached { get; internal set; }
        public bool IsRemoving { get; internal set; }
        public bool UserVisibleHint { get; set; } = true;

        public FragmentActivity Activity {
            get { return Manager?.Activity; }
        }

        public FragmentManager ChildFragmentManager {
            get {
                if (children == null) {
                    children = new FragmentManager (this);
                    children.MoveTo (Math.Min (State, FragmentManager.Resumed));
                }
                return children;
            }
        }

        public Fragment ParentFragment {
            get { return Manager?.ParentFragment; }
        }

        public View View {
            get { return view; }
        }

        public Resources Resources {
            // With no activity, this gives a NullReferenceException, where the support library
            // throws IllegalStateException for a fragment that is not attached.
            get { return Activity.Resources; }
        }

        public string GetString (int resId)
        {
            return Resources.GetString (resId);
        }

        public string GetString (int resId, params Java.Lang.Object[] formatArgs)
        {
            return Resources.GetString (resId, formatArgs);
        }

        public void StartActivity (Intent intent)
        {
            Activity.StartActivity (intent);
        }

        public virtual void OnAttach (Android.App.Activity activity) { }
        public virtual void OnCreate (Bundle savedInstanceState) { }
        public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated (View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated (Bundle savedInstanceState) { }
        public virtual void OnStart () { }
        public virtual void OnResume () { }
        public virtual void OnPause () { }
        public virtual void OnStop () { }
        public virtual void OnDestroyView () { }
        public virtual void OnDestroy () { }
        public virtual void OnDetach () { }
        public virtual void OnSaveInstanceState (Bundle outState) { }
        public virtual void OnConfigurationChanged (Configuration newConfig) { }

        /// <summary>Moves the fragment step by step to state (see FragmentManager's states).</summary>
        internal void MoveTo (int target)
        {
            while (State < target) {
                switch (State) {
                case FragmentManager.Initializing:
                    OnAttach (Activity);
                    OnCreate (null);
                    State = FragmentManager.Created;
                    break;
                case FragmentManager.Created:
                    CreateView ();
                    OnActivityCreated (null);
                    State = FragmentManager.ActivityCreated;
                    break;
                case FragmentManager.ActivityCreated:
                    OnStart ();
                    State = FragmentManager.Started;
                    break;
                case FragmentManager.Started:
                    OnResume ();
                    State = FragmentManager.Resumed;
                    break;
                }
                children?.MoveTo (Math.Min (State, FragmentManager.Resumed));
            }
            while (State > target) {
                children?.MoveTo (Math.Min (State - 1, target));
                switch (State) {
                case FragmentManager.Resumed:
                    OnPause ();
                    State = FragmentManager.Started;
                    break;
                case FragmentManager.Started:
                    // The bundle is a fresh one dropped after the call, and every creation
                    // callback gets null as its saved state, so nothing saved comes back; in the
                    // support library the activity's save calls this, and the bundle returns on
                    // re-creation.
                    OnSaveInstanceState (new Bundle ());
                    OnStop ();
                    State = FragmentManager.ActivityCreated;
                    break;
                case FragmentManager.ActivityCreated:
                    OnDestroyView ();
                    if (view != null)
                        (view.Parent as ViewGroup)?.RemoveView (view);
                    view = null;
                    State = FragmentManager.Created;
                    break;
                case FragmentManager.Created:
                    if (!RetainInstance || IsRemoving)
                        OnDestroy ();
                    OnDetach ();
                    State = FragmentManager.Initializing;
                    break;
                }
            }
        }

        void CreateView ()
        {
            ViewGroup container = Id == 0 ? null : Manager.FindContainer (Id);
            view = OnCreateView (new LayoutInflater (Activity), container, null);
            if (view == null)
                return;
            if (container != null) {
                (view.Parent as ViewGroup)?.RemoveView (view);
                container.AddView (view);
            }
            OnViewCreated (view, null);
        }
    }

    [Register ("android/support/v4/app/FragmentManager", DoNotGenerateAcw = true)]
    public class FragmentManager : Java.Lang.Object
    {
        internal const int Initializing = 0;
        internal const int Created = 1;
        internal const int ActivityCreated = 2;
        internal const int Started = 4;
        internal const int Resumed = 5;

        readonly FragmentActivity activity;
        readonly List<Fragment> added = new List<Fragment> ();
        readonly List<Action> pending = new List<Action> ();
        int state;
        bool scheduled;

        internal FragmentManager (FragmentActivity activity)
        {
            this.activity = activity;
        }

        internal FragmentManager (Fragment parent)
        {
            ParentFragment = parent;
        }

        internal FragmentActivity Activity {
            get { return activity ?? ParentFragment.Activity; }
        }

        internal Fragment ParentFragment { get; private set; }

        /// <summary>The fragments added, in order (null when none, as the support library gives).</summary>
        public IList<Fragment> Fragments {
            get { return added.Count == 0 ? null : added.ToList (); }
        }

        internal ViewGroup FindContainer (int id)
        {
            View v = ParentFragment != null ? ParentFragment.View?.FindViewById (id) : activity.FindViewById (id);
            if (v == null)
                throw new Java.Lang.IllegalArgumentException ("No view found for id 0x" + id.ToString ("x") + " (" + ResourceTable.Name (id) + ") for fragment");
            return (ViewGroup) v;
        }

        public FragmentTransaction BeginTransaction ()
        {
            return new FragmentTransaction (this);
        }

        public Fragment FindFragmentByTag (string tag)
        {
            return tag == null ? null : added.LastOrDefault (f => f.Tag == tag);
        }

        /// <summary>Runs the committed transactions now.</summary>
        public bool ExecutePendingTransactions ()
        {
            scheduled = false;
            bool any = false;
            while (pending.Count > 0) {
                Action a = pending [0];
                pending.RemoveAt (0);
                a ();
                any = true;
            }
            return any;
        }

        internal void Enqueue (Action a)
        {
            pending.Add (a);
            if (scheduled)
                return;
            scheduled = true;
            new Handler (Looper.MainLooper).Post (() => ExecutePendingTransactions ());
        }

        internal void AddFragment (Fragment f, int containerId, string tag)
        {
            if (f.Manager != null && f.Manager != this)
                throw new Java.Lang.IllegalStateException ("Fragment already added: " + f);
            if (added.Contains (f))
                throw new Java.Lang.IllegalStateException ("Fragment already added: " + f);
            f.Manager = this;
            f.Id = containerId;
            if (tag != null)
                f.Tag = tag;
            f.IsRemoving = false;
            f.IsDetached = false;
            added.Add (f);
            f.MoveTo (state);
            Android.App.Host.NotifyChanged ();
        }

        internal void RemoveFragment (Fragment f)
        {
            if (!added.Remove (f))
                return;
            f.IsRemoving = true;
            f.MoveTo (Initializing);
            f.Manager = null;
            Android.App.Host.NotifyChanged ();
        }

        internal void DetachFragment (Fragment f)
        {
            if (f.IsDetached)
                return;
            f.IsDetached = true;
            f.MoveTo (Math.Min (state, Created));
        }

        internal void AttachFragment (Fragment f)
        {
            if (!f.IsDetached)
                return;
            f.IsDetached = false;
            f.MoveTo (state);
        }

        /// <summary>Moves every fragment to the host's new state.</summary>
        internal void MoveTo (int newState)
        {
            state = newState;
            foreach (Fragment f in added.ToList ())
                f.MoveTo (f.IsDetached ? Math.Min (newState, Created) : newState);
        }

        internal void DispatchConfigurationChanged (Configuration newConfig)
        {
            foreach (Fragment f in added.ToList ())
                f.OnConfigurationChanged (newConfig);
        }
    }

    [Register ("android/support/v4/app/FragmentTransaction", DoNotGenerateAcw = true)]
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action> ();
        bool committed;

        internal FragmentTransaction (FragmentManager manager)
        {
            this.manager = manager;
        }

        FragmentTransaction Op (Action op)
        {
            ops.Add (op);
            return this;
        }

        public FragmentTransaction Add (Fragment fragment, string tag)
        {
            return Add (0, fragment, tag);
        }

        public FragmentTransaction Add (int containerViewId, Fragment fragment)
        {
            return Add (containerViewId, fragment, null);
        }

        public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag)
        {
            return Op (() => manager.AddFragment (fragment, containerViewId, tag));
        }

        public FragmentTransaction Replace (int containerViewId, Fragment fragment)
        {
            return Replace (containerViewId, fragment, null);
        }

        /// <summary>Removes the fragments in the container, then adds fragment there.</summary>
        public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag)
        {
            return Op (() => {
                foreach (Fragment old in (manager.Fragments ?? new List<Fragment> ()).Where (f => f.Id == containerViewId && f != fragment)) {
                    manager.RemoveFragment (old);
                }
                if (fragment.Manager == null)
                    manager.AddFragment (fragment, containerViewId, tag);
            });
        }

        public FragmentTransaction Remove (Fragment fragment)
        {
            return Op (() => manager.RemoveFragment (fragment));
        }

        public FragmentTransaction Detach (Fragment fragment)
        {
            return Op (() => manager.DetachFragment (fragment));
        }

        public FragmentTransaction Attach (Fragment fragment)
        {
            return Op (() => manager.AttachFragment (fragment));
        }

        /// <summary>Queues the operations for the UI loop, as Android does.</summary>
        public int Commit ()
        {
            // There is no check against committing after the host saved its state, so
            // CommitAllowingStateLoss below is the same call; the support library throws
            // IllegalStateException in that case.
            if (committed)
                throw new Java.Lang.IllegalStateException ("commit already called");
            committed = true;
            manager.Enqueue (() => {
                foreach (Action op in ops)
                    op ();
            });
            return -1;
        }

        public int CommitAllowingStateLoss ()
        {
            return Commit ();
        }
    }
}
