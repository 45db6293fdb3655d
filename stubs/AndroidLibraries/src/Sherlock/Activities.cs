// Stand-in for ActionBarSherlock's SherlockFragmentActivity and SherlockFragment
// (Xamarin.ActionbarSherlockBinding.App): the activity's action bar and the Sherlock menu calls,
// which it serves from the platform's options menu.
using System;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Xamarin.ActionbarSherlockBinding.Views;

namespace Xamarin.ActionbarSherlockBinding.App
{
    [Register ("com/actionbarsherlock/app/SherlockFragmentActivity", DoNotGenerateAcw = true)]
    public class SherlockFragmentActivity : FragmentActivity
    {
        ActionBarImpl actionBar;
        SherlockMenu menu;

        public SherlockFragmentActivity ()
        {
        }

        public ActionBar SupportActionBar {
            get { return actionBar ?? (actionBar = new ActionBarImpl (this)); }
        }

        public MenuInflater SupportMenuInflater {
            get { return new MenuInflater (this); }
        }

        /// <summary>
        /// Does nothing in this stub; in ActionBarSherlock it shows or hides the indeterminate
        /// progress spinner in the action bar.
        /// </summary>
        public void SetSupportProgressBarIndeterminateVisibility (bool visible)
        {
        }

        protected override void OnTitleChanged (Java.Lang.ICharSequence title, Android.Graphics.Color color)
        {
            base.OnTitleChanged (title, color);
            actionBar?.ShowTitle (title?.ToString ());
        }

        void Refresh ()
        {
            actionBar?.ShowActions (menu?.Inner);
        }

        public sealed override bool OnCreateOptionsMenu (Android.Views.IMenu menu)
        {
            this.menu = new SherlockMenu (menu, Refresh);
            bool shown = OnCreateOptionsMenu (this.menu);
            Refresh ();
            return shown;
        }

        public sealed override bool OnPrepareOptionsMenu (Android.Views.IMenu menu)
        {
            bool shown = OnPrepareOptionsMenu (this.menu);
            Refresh ();
            return shown;
        }

        public sealed override bool OnOptionsItemSelected (Android.Views.IMenuItem item)
        {
            return OnOptionsItemSelected (menu?.Wrap (item) ?? new SherlockMenu (null, null).Wrap (item));
        }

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
    }

    [Register ("com/actionbarsherlock/app/SherlockFragment", DoNotGenerateAcw = true)]
    public class SherlockFragment : Fragment
    {
        public SherlockFragment ()
        {
        }

        protected SherlockFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public SherlockFragmentActivity SherlockActivity {
            get { return Activity as SherlockFragmentActivity; }
        }
    }
}
