// Stand-in for Android.Widget.PopupWindow: a window of its own showing a content view; Host
// lists the popups showing, as it lists dialogs.
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Only Needed is defined here; Android also has the from-focusable (0) and not-needed (2)
    /// modes.
    /// </summary>
    public enum InputMethod
    {
        Needed = 1,
    }

    [Register ("android/widget/PopupWindow", DoNotGenerateAcw = true)]
    public class PopupWindow : Java.Lang.Object
    {
        Window window;
        View content;

        public PopupWindow (Context context) : this (context, null, 0)
        {
        }

        public PopupWindow (Context context, IAttributeSet attrs) : this (context, attrs, 0)
        {
        }

        public PopupWindow (Context context, IAttributeSet attrs, int defStyle)
        {
            window = new Window (context);
            window.Detach ();
        }

        public PopupWindow (View contentView, int width, int height) : this (contentView, width, height, false)
        {
        }

        public PopupWindow (View contentView, int width, int height, bool focusable)
        {
            window = new Window (contentView.Context);
            window.Detach ();
            ContentView = contentView;
            Width = width;
            Height = height;
            Focusable = focusable;
        }

        internal Context Context {
            get { return window.Context; }
        }

        /// <summary>The popup's root view (for the phone).</summary>
        public View DecorView {
            get { return window.DecorView; }
        }

        public View ContentView {
            get { return content; }
            set {
                var frame = (ViewGroup) window.FindViewById (Android.Resource.Id.Content);
                frame.RemoveAllViews ();
                content = value;
                if (value != null) {
                    (value.Parent as ViewGroup)?.RemoveView (value);
                    frame.AddView (value);
                }
            }
        }

        public int Width { get; set; }
        public int Height { get; set; }
        public bool Focusable { get; set; }
        /// <summary>
        /// Starts false in this stub, while Android's PopupWindow starts touchable.
        /// </summary>
        public bool Touchable { get; set; }
        public bool OutsideTouchable { get; set; }
        public SoftInput SoftInputMode { get; set; }
        public InputMethod InputMethodMode { get; set; }
        public bool IsShowing { get; private set; }

        /// <summary>The view it is shown below, when shown as a drop-down.</summary>
        public View Anchor { get; private set; }

        public void SetBackgroundDrawable (Drawable background)
        {
            window.SetBackgroundDrawable (background);
        }

        public void ShowAsDropDown (View anchor)
        {
            ShowAsDropDown (anchor, 0, 0);
        }

        /// <summary>
        /// The offsets are ignored here, where Android shifts the popup by xoff and yoff from the
        /// anchor's lower-left corner.
        /// </summary>
        public void ShowAsDropDown (View anchor, int xoff, int yoff)
        {
            Anchor = anchor;
            Show ();
        }

        void Show ()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            window.Attach ();
            Host.PopupShown (this);
        }

        public void Dismiss ()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            window.Detach ();
            Host.PopupDismissed (this);
        }
    }
}
