// Stand-in for Android.Views.View: a node of the view tree with its id, visibility, enabled
// state, tag, layout parameters and Click event; sizes come from a plain measure/layout pass
// that the window runs on the UI thread after RequestLayout.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;
using Android.App;

namespace Android.Views
{
    using Animation = Android.Views.Animations.Animation;

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648,
    }

    [Register ("android/view/ViewParent", DoNotGenerateAcw = true)]
    public interface IViewParent : IJavaObject
    {
        IViewParent Parent { get; }
        void RequestLayout ();
        void RequestDisallowInterceptTouchEvent (bool disallowIntercept);
    }

    [Register ("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        int id = NoId;
        ViewStates visibility;
        bool enabled = true;
        Java.Lang.Object tag;
        ViewGroup.LayoutParams layoutParams;
        int left, top, right, bottom;
        int measuredWidth, measuredHeight;
        Drawable background;
        Animation animation;
        ViewTreeObserver observer;
        bool focused;

        public View (Context context)
        {
            Context = context;
        }

        public View (Context context, IAttributeSet attrs) : this (context, attrs, 0)
        {
        }

        /// <summary>
        /// Reads only id, visibility, enabled, clickable, tag, contentDescription and a background
        /// resource name. Android also applies padding, minWidth, minHeight and the other View
        /// attributes; here they are ignored.
        /// </summary>
        public View (Context context, IAttributeSet attrs, int defStyle)
        {
            Context = context;
            var x = attrs as XmlAttributeSet;
            if (x == null)
                return;
            int viewId = ResourceTable.IdOfReference (x.IdAttribute);
            if (viewId != 0)
                id = viewId;
            switch (x.AndroidValue ("visibility")) {
            case "invisible": visibility = ViewStates.Invisible; break;
            case "gone": visibility = ViewStates.Gone; break;
            }
            string v = x.AndroidValue ("enabled");
            if (v != null)
                enabled = bool.Parse (v);
            v = x.AndroidValue ("clickable");
            if (v != null)
                Clickable = bool.Parse (v);
            v = x.AndroidValue ("tag");
            if (v != null)
                tag = v;
            v = x.AndroidValue ("contentDescription");
            if (v != null)
                ContentDescription = v;
            if (x.GetAttributeValue (ResourceTable.AndroidNs.NamespaceName, "background") != null)
                background = new Drawable { ResourceName = x.GetAttributeValue (ResourceTable.AndroidNs.NamespaceName, "background") };
        }

        protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public Context Context { get; private set; }

        public Resources Resources {
            get { return Context.Resources; }
        }

        public virtual int Id {
            get { return id; }
            set { id = value; }
        }

        public virtual ViewStates Visibility {
            get { return visibility; }
            set {
                if (visibility == value)
                    return;
                visibility = value;
                OnVisibilityChanged (this, value);
                RequestLayout ();
                Host.NotifyChanged ();
            }
        }

        protected virtual void OnVisibilityChanged (View changedView, ViewStates visibility)
        {
        }

        public virtual bool Enabled {
            get { return enabled; }
            set {
                enabled = value;
                Host.NotifyChanged ();
            }
        }

        public bool Clickable { get; set; }
        public string ContentDescription { get; set; }
        public int MinimumHeight { get; set; }
        public int MinimumWidth { get; set; }

        public Java.Lang.Object Tag {
            get { return tag; }
            set { tag = value; }
        }

        public IViewParent Parent { get; internal set; }

        public virtual ViewGroup.LayoutParams LayoutParameters {
            get { return layoutParams; }
            set {
                layoutParams = value;
                RequestLayout ();
            }
        }

        // Geometry

        public int Width { get { return right - left; } }
        public int Height { get { return bottom - top; } }
        public int MeasuredWidth { get { return measuredWidth; } }
        public int MeasuredHeight { get { return measuredHeight; } }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public virtual void SetPadding (int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
            RequestLayout ();
        }

        // Background and drawing

        public virtual void SetBackgroundColor (Color color)
        {
            background = new ColorDrawable (color);
            Invalidate ();
        }

        public virtual void SetBackgroundResource (int resid)
        {
            background = resid == 0 ? null : Resources.GetDrawable (resid);
            Invalidate ();
        }

        public virtual void SetBackgroundDrawable (Drawable d)
        {
            background = d;
            Invalidate ();
        }

        /// <summary>
        /// Empty body in this stub. On Android it marks the view for redraw so that onDraw runs on
        /// the next frame.
        /// </summary>
        public virtual void Invalidate ()
        {
        }

        protected virtual void OnDraw (Canvas canvas)
        {
        }

        // Measure and layout

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec (int size, MeasureSpecMode mode)
            {
                return (size & 0x3fffffff) | (int) mode;
            }

            public static int GetSize (int measureSpec)
            {
                return measureSpec & 0x3fffffff;
            }

            public static MeasureSpecMode GetMode (int measureSpec)
            {
                return (MeasureSpecMode) (measureSpec & unchecked ((int) 0xc0000000));
            }
        }

        /// <summary>
        /// Calls OnMeasure on every call, with no cache and no check afterwards. Android skips the
        /// call when the specs are unchanged and no layout was requested, and throws
        /// IllegalStateException when onMeasure did not call setMeasuredDimension.
        /// </summary>
        public void Measure (int widthMeasureSpec, int heightMeasureSpec)
        {
            OnMeasure (widthMeasureSpec, heightMeasureSpec);
        }

        protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension (GetDefaultSize (MinimumWidth, widthMeasureSpec), GetDefaultSize (MinimumHeight, heightMeasureSpec));
        }

        public static int GetDefaultSize (int size, int measureSpec)
        {
            return MeasureSpec.GetMode (measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize (measureSpec);
        }

        public static int ResolveSize (int size, int measureSpec)
        {
            switch (MeasureSpec.GetMode (measureSpec)) {
            case MeasureSpecMode.AtMost: return Math.Min (size, MeasureSpec.GetSize (measureSpec));
            case MeasureSpecMode.Exactly: return MeasureSpec.GetSize (measureSpec);
            default: return size;
            }
        }

        protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
        {
            this.measuredWidth = measuredWidth;
            this.measuredHeight = measuredHeight;
        }

        /// <summary>
        /// OnLayout runs on every call, even when the bounds are unchanged. Android calls onLayout
        /// only when the bounds changed or a layout was requested.
        /// </summary>
        public void Layout (int l, int t, int r, int b)
        {
            int oldW = Width, oldH = Height;
            bool changed = l != left || t != top || r != right || b != bottom;
            left = l;
            top = t;
            right = r;
            bottom = b;
            if (oldW != Width || oldH != Height)
                OnSizeChanged (Width, Height, oldW, oldH);
            OnLayout (changed, l, t, r, b);
        }

        protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom)
        {
        }

        protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh)
        {
        }

        protected virtual void OnFinishInflate ()
        {
        }

        internal void FinishInflate ()
        {
            OnFinishInflate ();
        }

        protected virtual void OnAttachedToWindow ()
        {
        }

        protected virtual void OnDetachedFromWindow ()
        {
        }

        internal bool Attached { get; private set; }

        internal virtual void DispatchAttached (bool attached)
        {
            if (Attached == attached)
                return;
            Attached = attached;
            if (attached)
                OnAttachedToWindow ();
            else
                OnDetachedFromWindow ();
        }

        /// <summary>Moves the view to the end of its parent's children (drawn on top).</summary>
        public void BringToFront ()
        {
            (Parent as ViewGroup)?.BringChildToFront (this);
        }

        public virtual void RequestLayout ()
        {
            Parent?.RequestLayout ();
        }

        public View RootView {
            get {
                View v = this;
                while (v.Parent is View p)
                    v = p;
                return v;
            }
        }

        public ViewTreeObserver ViewTreeObserver {
            get {
                View root = RootView;
                return root.observer ?? (root.observer = new ViewTreeObserver ());
            }
        }

        // Finding

        public View FindViewById (int id)
        {
            return id == NoId ? null : FindViewTraversal (id);
        }

        public T FindViewById<T> (int id) where T : View
        {
            return (T) FindViewById (id);
        }

        internal virtual View FindViewTraversal (int id)
        {
            return this.id == id ? this : null;
        }

        // Focus

        public bool IsFocused {
            get { return focused; }
        }

        public virtual bool HasFocus {
            get { return focused; }
        }

        /// <summary>
        /// Always takes focus and returns true, without checking whether the view is focusable,
        /// visible or enabled. Android returns false when the view cannot take focus.
        /// </summary>
        public bool RequestFocus ()
        {
            RootView.FindFocus ()?.ClearFocusCore ();
            focused = true;
            return true;
        }

        void ClearFocusCore ()
        {
            if (!focused)
                return;
            focused = false;
        }

        public void ClearFocus ()
        {
            ClearFocusCore ();
        }

        public virtual View FindFocus ()
        {
            return focused ? this : null;
        }

        // Input

        public event EventHandler Click;

        public bool HasOnClickListeners {
            get { return Click != null; }
        }

        /// <summary>Runs the Click handlers; false when there are none.</summary>
        public virtual bool PerformClick ()
        {
            bool handled = false;
            if (Click != null) {
                Click (this, EventArgs.Empty);
                handled = true;
            }
            return handled;
        }

        public virtual bool DispatchTouchEvent (MotionEvent e)
        {
            return OnTouchEvent (e);
        }

        /// <summary>
        /// Any Up event clicks an enabled clickable view. Android clicks only when the gesture
        /// began with a Down on this view and no long press has already handled it.
        /// </summary>
        public virtual bool OnTouchEvent (MotionEvent e)
        {
            bool clickable = Clickable || Click != null;
            if (!enabled)
                return clickable;
            if (clickable && e.Action == MotionEventActions.Up)
                PerformClick ();
            return clickable;
        }

        public virtual bool DispatchKeyEventPreIme (KeyEvent e)
        {
            return OnKeyPreIme (e.KeyCode, e);
        }

        public virtual bool OnKeyPreIme (Keycode keyCode, KeyEvent e)
        {
            return false;
        }

        /// <summary>
        /// Each view gets its own token, and has it before it is attached. On Android every view of
        /// a window shares that window's token, and the token is null while the view is not
        /// attached.
        /// </summary>
        readonly Binder windowToken = new Binder ();

        public IBinder WindowToken {
            get { return windowToken; }
        }

        protected virtual void OnConfigurationChanged (Configuration newConfig)
        {
        }

        // Animations: they end at once, as if the frames had run.

        public void StartAnimation (Animation a)
        {
            animation = a;
            a?.Run ();
        }

        public void ClearAnimation ()
        {
            animation?.Cancel ();
            animation = null;
        }

        public static View Inflate (Context context, int resource, ViewGroup root)
        {
            return new LayoutInflater (context).Inflate (resource, root);
        }

        // Listener interfaces and event arguments

        [Register ("android/view/View$OnClickListener", DoNotGenerateAcw = true)]
        public interface IOnClickListener : IJavaObject
        {
            void OnClick (View v);
        }
    }
}
