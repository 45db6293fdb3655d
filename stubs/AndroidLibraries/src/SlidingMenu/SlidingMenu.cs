// Stand-in for the SlidingMenu library (Com.Slidingmenu.Lib): a view holding the content
// ("above") and the menu ("behind"); the menu is shown or the content is, and
// SlidingFragmentActivity puts its content view and its behind view into one.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Xamarin.ActionbarSherlockBinding.App;

namespace Com.Slidingmenu.Lib
{
    [Register ("com/slidingmenu/lib/SlidingMenu", DoNotGenerateAcw = true)]
    public class SlidingMenu : FrameLayout
    {
        public const int TouchmodeFullscreen = 1;

        readonly FrameLayout above;
        readonly FrameLayout behind;
        readonly List<View> ignored = new List<View> ();

        public SlidingMenu (Context context) : this (context, (IAttributeSet) null)
        {
        }

        public SlidingMenu (Context context, IAttributeSet attrs) : this (context, attrs, 0)
        {
        }

        public SlidingMenu (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            behind = new FrameLayout (context) { Visibility = ViewStates.Gone };
            above = new FrameLayout (context);
            AddView (behind, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            // Both frames fill the view and above is added last, so it draws over behind. Showing
            // the menu therefore only makes behind visible under the content, with no sliding.
            // BehindOffset, BehindScrollScale, TouchModeAbove and the ignored views are kept but
            // never used.
            AddView (above, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        /// <summary>Attaches a new menu to the activity's content (slideStyle SlidingContent) or window.</summary>
        public SlidingMenu (Activity activity, int slideStyle) : this (activity, (IAttributeSet) null)
        {
            AttachToActivity (activity, slideStyle);
        }

        protected SlidingMenu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public int BehindOffset { get; set; }
        public float BehindScrollScale { get; set; }
        public bool SlidingEnabled { get; set; } = true;
        public int TouchModeAbove { get; set; }

        public bool IsMenuShowing {
            get { return behind.Visibility == ViewStates.Visible; }
        }

        public View Content {
            get { return above.ChildCount > 0 ? above.GetChildAt (0) : null; }
            set {
                above.RemoveAllViews ();
                if (value != null) {
                    (value.Parent as ViewGroup)?.RemoveView (value);
                    above.AddView (value);
                }
                ShowContent ();
            }
        }

        public View Menu {
            get { return behind.ChildCount > 0 ? behind.GetChildAt (0) : null; }
            set {
                behind.RemoveAllViews ();
                if (value != null) {
                    (value.Parent as ViewGroup)?.RemoveView (value);
                    behind.AddView (value);
                }
            }
        }

        public void SetContent (int res)
        {
            Content = new LayoutInflater (Context).Inflate (res, above, false);
        }

        public void SetMenu (int res)
        {
            Menu = new LayoutInflater (Context).Inflate (res, behind, false);
        }

        public void AttachToActivity (Activity activity, int slideStyle)
        {
            // slideStyle is ignored, so the view always goes inside the content frame; for its
            // window style, the library instead puts the menu in the decor view, around the action
            // bar.
            var content = (ViewGroup) activity.Window.DecorView.FindViewById (global::Android.Resource.Id.Content);
            var views = new List<View> ();
            for (int i = 0; i < content.ChildCount; i++)
                views.Add (content.GetChildAt (i));
            content.RemoveAllViews ();
            foreach (View v in views)
                above.AddView (v);
            content.AddView (this, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        public void ShowMenu (bool animate)
        {
            if (!SlidingEnabled)
                return;
            behind.Visibility = ViewStates.Visible;
            Opened?.Invoke (this, EventArgs.Empty);
        }

        public void ShowContent ()
        {
            ShowContent (true);
        }

        public void ShowContent (bool animate)
        {
            if (!IsMenuShowing)
                return;
            behind.Visibility = ViewStates.Gone;
            Closed?.Invoke (this, EventArgs.Empty);
        }

        public void Toggle ()
        {
            Toggle (true);
        }

        public void Toggle (bool animate)
        {
            if (IsMenuShowing)
                ShowContent (animate);
            else
                ShowMenu (animate);
        }

        public event EventHandler Opened;
        public event EventHandler Closed;

        public void AddIgnoredView (View v) { ignored.Add (v); }
        public void RemoveIgnoredView (View v) { ignored.Remove (v); }
        public void ClearIgnoredViews () { ignored.Clear (); }
    }

    /// <summary>A Sherlock fragment activity whose content sits above a sliding menu.</summary>
    [Register ("com/slidingmenu/lib/app/SlidingFragmentActivity", DoNotGenerateAcw = true)]
    public class SlidingFragmentActivity : SherlockFragmentActivity
    {
        SlidingMenu menu;

        public SlidingFragmentActivity ()
        {
        }

        public SlidingMenu SlidingMenu {
            get { return menu; }
        }

        protected override void OnCreate (Bundle savedInstanceState)
        {
            menu = new SlidingMenu (this);
            base.SetContentView (menu);
            // The library throws IllegalStateException after onCreate unless SetBehindContentView
            // was called; this stub has no such check.
            base.OnCreate (savedInstanceState);
        }

        public override void SetContentView (int layoutResID)
        {
            menu.SetContent (layoutResID);
        }

        public override void SetContentView (View view)
        {
            menu.Content = view;
        }

        public void SetBehindContentView (int layoutResID)
        {
            menu.SetMenu (layoutResID);
        }

        public void SetSlidingActionBarEnabled (bool slidingActionBarEnabled)
        {
        }
    }
}
