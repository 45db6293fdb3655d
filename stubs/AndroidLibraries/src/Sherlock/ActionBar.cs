// Stand-in for ActionBarSherlock's action bar (Xamarin.ActionbarSherlockBinding.App.ActionBar):
// a bar view at the top of the activity's window with the title, the custom view and the
// action views of the menu items shown as actions; it can be hidden and shown.
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.ActionbarSherlockBinding.Views;

namespace Xamarin.ActionbarSherlockBinding.App
{
    [Register ("com/actionbarsherlock/app/ActionBar", DoNotGenerateAcw = true)]
    public abstract class ActionBar : Java.Lang.Object
    {
        public const int DisplayShowHome = 2;
        public const int DisplayHomeAsUp = 4;
        public const int DisplayShowTitle = 8;
        public const int DisplayShowCustom = 16;

        public abstract Context ThemedContext { get; }
        public abstract int Height { get; }
        public string Title {
            get { return TitleText; }
            set { SetTitle (value); }
        }

        protected abstract string TitleText { get; }
        public abstract void Hide ();
        public abstract void Show ();
        public abstract void SetTitle (int resId);
        public abstract void SetTitle (string title);
        public abstract void SetCustomView (View view, LayoutParams layoutParams);
        public abstract void SetDisplayOptions (int options, int mask);

        public void SetDisplayShowHomeEnabled (bool showHome) { SetDisplayOptions (showHome ? DisplayShowHome : 0, DisplayShowHome); }
        public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) { SetDisplayOptions (showHomeAsUp ? DisplayHomeAsUp : 0, DisplayHomeAsUp); }
        public void SetDisplayShowTitleEnabled (bool showTitle) { SetDisplayOptions (showTitle ? DisplayShowTitle : 0, DisplayShowTitle); }
        public void SetDisplayShowCustomEnabled (bool showCustom) { SetDisplayOptions (showCustom ? DisplayShowCustom : 0, DisplayShowCustom); }

        [Register ("com/actionbarsherlock/app/ActionBar$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
        }
    }

    /// <summary>The bar of one activity.</summary>
    sealed class ActionBarImpl : ActionBar
    {
        readonly Android.App.Activity activity;
        readonly LinearLayout bar;
        readonly ImageView home;
        readonly TextView title;
        readonly FrameLayout custom;
        readonly LinearLayout actions;
        int options = DisplayShowHome | DisplayShowTitle;

        public ActionBarImpl (Android.App.Activity activity)
        {
            this.activity = activity;
            bar = new LinearLayout (activity) { Orientation = LinearLayout.Horizontal, Id = Id ("abs__action_bar") };
            home = new ImageView (activity) { Id = Android.Resource.Id.Home, Visibility = ViewStates.Gone };
            home.Click += (s, e) => Android.App.Host.SelectMenuItem (Android.Resource.Id.Home);
            title = new TextView (activity) { Id = Id ("abs__action_bar_title") };
            custom = new FrameLayout (activity) { Visibility = ViewStates.Gone };
            actions = new LinearLayout (activity) { Orientation = LinearLayout.Horizontal };
            bar.AddView (home);
            bar.AddView (title);
            bar.AddView (custom);
            bar.AddView (actions);
            ((ViewGroup) activity.Window.DecorView).AddView (bar, 0, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, Height));
            title.Text = activity.Title ?? "";
        }

        static int Id (string name)
        {
            return Android.Content.Res.ResourceTable.IdNamed (name);
        }

        void Apply ()
        {
            // Only DisplayHomeAsUp makes the home view visible here, so DisplayShowHome on its own
            // leaves it hidden; in ActionBarSherlock, DisplayShowHome shows the home icon without
            // the up indicator.
            home.Visibility = (options & DisplayHomeAsUp) != 0 ? ViewStates.Visible : ViewStates.Gone;
            title.Visibility = (options & DisplayShowTitle) != 0 ? ViewStates.Visible : ViewStates.Gone;
            custom.Visibility = (options & DisplayShowCustom) != 0 && custom.ChildCount > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>Puts the action views of the visible items shown as actions into the bar.</summary>
        public void ShowActions (Android.Views.IMenu menu)
        {
            actions.RemoveAllViews ();
            if (menu == null)
                return;
            for (int i = 0; i < menu.Size (); i++) {
                var item = menu.GetItem (i) as Android.Views.MenuItem;
                View v = item?.ActionView;
                // Only items that have an action view reach the bar, whereas the library also
                // shows action items without one, as icon or text buttons.
                if (v == null || !item.IsVisible || (item.ShowAsAction & (ShowAsAction.Always | ShowAsAction.IfRoom)) == 0)
                    continue;
                (v.Parent as ViewGroup)?.RemoveView (v);
                actions.AddView (v);
            }
        }

        public override Context ThemedContext { get { return activity; } }
        /// <summary>
        /// Gives a fixed 48 dp scaled by the display density; the library gives the height of the
        /// bar view itself.
        /// </summary>
        public override int Height { get { return (int) (48 * activity.Resources.DisplayMetrics.Density); } }
        protected override string TitleText { get { return title.Text; } }
        public override void Hide () { bar.Visibility = ViewStates.Gone; }
        public override void Show () { bar.Visibility = ViewStates.Visible; }
        public override void SetTitle (int resId) { SetTitle (activity.GetString (resId)); }

        public override void SetTitle (string text)
        {
            // Sets the activity's title, which reaches the bar through OnTitleChanged; the
            // library's bar keeps a title of its own and leaves the activity's title unchanged.
            activity.Title = text;
        }

        internal void ShowTitle (string text)
        {
            title.Text = text ?? "";
        }

        public override void SetCustomView (View view, LayoutParams layoutParams)
        {
            custom.RemoveAllViews ();
            if (view != null)
                custom.AddView (view, layoutParams);
            Apply ();
        }

        public override void SetDisplayOptions (int options, int mask)
        {
            this.options = (this.options & ~mask) | (options & mask);
            Apply ();
        }
    }
}
