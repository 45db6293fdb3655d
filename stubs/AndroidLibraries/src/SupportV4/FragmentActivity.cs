// Stand-in for the support library's FragmentActivity: an activity with a FragmentManager
// whose fragments follow the activity's life cycle.
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Support.V4.App
{
    [Register ("android/support/v4/app/FragmentActivity", DoNotGenerateAcw = true)]
    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager fragments;

        public FragmentActivity ()
        {
        }

        public FragmentManager SupportFragmentManager {
            get { return fragments ?? (fragments = new FragmentManager (this)); }
        }

        protected override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);
            // Fragments saved in savedInstanceState are not restored in this stub, and no override
            // saves them; the support library's FragmentActivity restores its fragments' state
            // here before it dispatches Created.
            SupportFragmentManager.MoveTo (FragmentManager.Created);
        }

        protected override void OnStart ()
        {
            base.OnStart ();
            SupportFragmentManager.MoveTo (FragmentManager.ActivityCreated);
            SupportFragmentManager.ExecutePendingTransactions ();
            SupportFragmentManager.MoveTo (FragmentManager.Started);
        }

        protected override void OnPostResume ()
        {
            base.OnPostResume ();
            OnResumeFragments ();
        }

        /// <summary>Resumes the fragments once the activity has resumed.</summary>
        protected virtual void OnResumeFragments ()
        {
            SupportFragmentManager.ExecutePendingTransactions ();
            SupportFragmentManager.MoveTo (FragmentManager.Resumed);
        }

        protected override void OnPause ()
        {
            SupportFragmentManager.MoveTo (FragmentManager.Started);
            base.OnPause ();
        }

        protected override void OnStop ()
        {
            SupportFragmentManager.MoveTo (FragmentManager.ActivityCreated);
            base.OnStop ();
        }

        protected override void OnDestroy ()
        {
            SupportFragmentManager.MoveTo (FragmentManager.Initializing);
            base.OnDestroy ();
        }

        public override void OnConfigurationChanged (Configuration newConfig)
        {
            base.OnConfigurationChanged (newConfig);
            SupportFragmentManager.DispatchConfigurationChanged (newConfig);
        }
    }
}
