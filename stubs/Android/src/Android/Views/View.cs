// Stand-in for Android.Views.View: a node of the view tree with its id, visibility, enabled and
// selected state, tag, layout parameters, listeners and events; sizes come from a plain
// measure/layout pass that the window runs on the UI thread after RequestLayout.
using System;
using System.Collections.Generic;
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
        bool selected;
        Java.Lang.Object tag;
        Dictionary<int, Java.Lang.Object> keyedTags;
        ViewGroup.LayoutParams layoutParams;
        int left, top, right, bottom;
        int measuredWidth, measuredHeight;
        Drawable background;
        Animation animation;
        ViewTreeObserver observer;
        IOnClickListener clickListener;
        IOnTouchListener touchListener;
        IOnLongClickListener longClickListener;
        bool focused;

        public View (Context context)
        {
            Context = context;
        }

        public View (Context context, IAttributeSet attrs) : this (context, attrs, 0)
        {
        }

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

        public virtual bool Selected {
            get { return selected; }
            set {
                selected = value;
                Host.NotifyChanged ();
            }
        }

        public bool Activated { get; set; }
        public bool Pressed { get; set; }
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public bool KeepScreenOn { get; set; }
        public bool HapticFeedbackEnabled { get; set; }
        public bool SoundEffectsEnabled { get; set; }
        public bool DrawingCacheEnabled { get; set; }
        public string ContentDescription { get; set; }
        public int MinimumHeight { get; set; }
        public int MinimumWidth { get; set; }

        public Java.Lang.Object Tag {
            get { return tag; }
            set { tag = value; }
        }

        public Java.Lang.Object GetTag (int key)
        {
            Java.Lang.Object o = null;
            keyedTags?.TryGetValue (key, out o);
            return o;
        }

        public void SetTag (int key, Java.Lang.Object tag)
        {
            (keyedTags ?? (keyedTags = new Dictionary<int, Java.Lang.Object> ())) [key] = tag;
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

        public int Left { get { return left; } }
        public int Top { get { return top; } }
        public int Right { get { return right; } }
        public int Bottom { get { return bottom; } }
        public int Width { get { return right - left; } }
        public int Height { get { return bottom - top; } }
        public int MeasuredWidth { get { return measuredWidth; } }
        public int MeasuredHeight { get { return measuredHeight; } }

        public float Alpha { get; set; } = 1f;
        public float Rotation { get; set; }
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float PivotX { get; set; }
        public float PivotY { get; set; }

        public float GetX () { return left + TranslationX; }
        public float GetY () { return top + TranslationY; }
        public void SetX (float x) { TranslationX = x - left; }
        public void SetY (float y) { TranslationY = y - top; }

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

        public void GetLocationOnScreen (int[] location)
        {
            int x = 0, y = 0;
            for (View v = this; v != null; v = v.Parent as View) {
                x += v.left;
                y += v.top;
            }
            location [0] = x;
            location [1] = y;
        }

        public void GetLocationInWindow (int[] location)
        {
            GetLocationOnScreen (location);
        }

        public void GetHitRect (Rect outRect)
        {
            outRect.Set (left, top, right, bottom);
        }

        public bool GetGlobalVisibleRect (Rect r)
        {
            var loc = new int [2];
            GetLocationOnScreen (loc);
            r.Set (loc [0], loc [1], loc [0] + Width, loc [1] + Height);
            return IsShown && Width > 0 && Height > 0;
        }

        public bool GetLocalVisibleRect (Rect r)
        {
            r.Set (0, 0, Width, Height);
            return IsShown && Width > 0 && Height > 0;
        }

        // Background and drawing

        public Drawable Background {
            get { return background; }
            set { SetBackgroundDrawable (value); }
        }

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

        public void SetWillNotDraw (bool willNotDraw)
        {
        }

        public void SetLayerType (LayerType layerType, Paint paint)
        {
        }

        public virtual void Invalidate ()
        {
        }

        public void Invalidate (Rect dirty)
        {
            Invalidate ();
        }

        public void PostInvalidate ()
        {
            Post (Invalidate);
        }

        public virtual void Draw (Canvas canvas)
        {
            OnDraw (canvas);
        }

        protected virtual void OnDraw (Canvas canvas)
        {
        }

        protected virtual void DispatchDraw (Canvas canvas)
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

        public void ForceLayout ()
        {
            RequestLayout ();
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

        /// <summary>Visible itself and in every ancestor, and in a window.</summary>
        public bool IsShown {
            get {
                View v = this;
                while (true) {
                    if (v.visibility != ViewStates.Visible)
                        return false;
                    if (v.Parent is View p)
                        v = p;
                    else
                        return v is WindowRoot root && root.Attached;
                }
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

        public View FindViewWithTag (Java.Lang.Object tag)
        {
            return FindViewWithTagTraversal (tag);
        }

        internal virtual View FindViewWithTagTraversal (Java.Lang.Object tag)
        {
            return tag != null && tag.Equals (this.tag) ? this : null;
        }

        // Focus

        public bool IsFocused {
            get { return focused; }
        }

        public virtual bool HasFocus {
            get { return focused; }
        }

        public bool RequestFocus ()
        {
            RootView.FindFocus ()?.ClearFocusCore ();
            focused = true;
            FocusChange?.Invoke (this, new FocusChangeEventArgs (true));
            return true;
        }

        void ClearFocusCore ()
        {
            if (!focused)
                return;
            focused = false;
            FocusChange?.Invoke (this, new FocusChangeEventArgs (false));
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
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<KeyEventArgs> KeyPress;

        public void SetOnClickListener (IOnClickListener l)
        {
            clickListener = l;
            Clickable = true;
        }

        public void SetOnTouchListener (IOnTouchListener l)
        {
            touchListener = l;
        }

        public void SetOnLongClickListener (IOnLongClickListener l)
        {
            longClickListener = l;
            LongClickable = true;
        }

        /// <summary>Runs the click listener and Click handlers; false when there are none.</summary>
        public virtual bool PerformClick ()
        {
            bool handled = false;
            if (clickListener != null) {
                clickListener.OnClick (this);
                handled = true;
            }
            if (Click != null) {
                Click (this, EventArgs.Empty);
                handled = true;
            }
            return handled;
        }

        public virtual bool PerformLongClick ()
        {
            if (longClickListener != null && longClickListener.OnLongClick (this))
                return true;
            if (LongClick != null) {
                var e = new LongClickEventArgs (true);
                LongClick (this, e);
                return e.Handled;
            }
            return false;
        }

        public virtual bool DispatchTouchEvent (MotionEvent e)
        {
            if (enabled && touchListener != null && touchListener.OnTouch (this, e))
                return true;
            if (enabled && Touch != null) {
                var args = new TouchEventArgs (true, e);
                Touch (this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent (e);
        }

        public virtual bool OnTouchEvent (MotionEvent e)
        {
            bool clickable = Clickable || clickListener != null || Click != null;
            if (!enabled)
                return clickable;
            if (clickable && e.Action == MotionEventActions.Up)
                PerformClick ();
            return clickable;
        }

        public virtual bool DispatchKeyEvent (KeyEvent e)
        {
            if (KeyPress != null) {
                var args = new KeyEventArgs (true, e.KeyCode, e);
                KeyPress (this, args);
                if (args.Handled)
                    return true;
            }
            return e.Action == KeyEventActions.Down ? OnKeyDown (e.KeyCode, e) : OnKeyUp (e.KeyCode, e);
        }

        public virtual bool DispatchKeyEventPreIme (KeyEvent e)
        {
            return OnKeyPreIme (e.KeyCode, e);
        }

        public virtual bool OnKeyPreIme (Keycode keyCode, KeyEvent e)
        {
            return false;
        }

        public virtual bool OnKeyDown (Keycode keyCode, KeyEvent e)
        {
            return false;
        }

        public virtual bool OnKeyUp (Keycode keyCode, KeyEvent e)
        {
            return false;
        }

        // Messages

        readonly Binder windowToken = new Binder ();

        public IBinder WindowToken {
            get { return windowToken; }
        }

        public IBinder ApplicationWindowToken {
            get { return RootView.windowToken; }
        }

        protected virtual void OnConfigurationChanged (Configuration newConfig)
        {
        }

        public Handler Handler {
            get { return new Handler (Looper.MainLooper); }
        }

        public bool Post (Action action)
        {
            return new Handler (Looper.MainLooper).Post (action);
        }

        public bool Post (Java.Lang.IRunnable action)
        {
            return new Handler (Looper.MainLooper).Post (action);
        }

        public bool PostDelayed (Action action, long delayMillis)
        {
            return new Handler (Looper.MainLooper).PostDelayed (action, delayMillis);
        }

        public bool PostDelayed (Java.Lang.IRunnable action, long delayMillis)
        {
            return new Handler (Looper.MainLooper).PostDelayed (action, delayMillis);
        }

        public bool RemoveCallbacks (Action action)
        {
            new Handler (Looper.MainLooper).RemoveCallbacks (action);
            return true;
        }

        // Animations: they end at once, as if the frames had run.

        public Animation Animation {
            get { return animation; }
        }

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

        public void SetAnimation (Animation a)
        {
            animation = a;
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

        [Register ("android/view/View$OnTouchListener", DoNotGenerateAcw = true)]
        public interface IOnTouchListener : IJavaObject
        {
            bool OnTouch (View v, MotionEvent e);
        }

        [Register ("android/view/View$OnLongClickListener", DoNotGenerateAcw = true)]
        public interface IOnLongClickListener : IJavaObject
        {
            bool OnLongClick (View v);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs (bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; private set; }
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs (bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs (bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; private set; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs (bool handled, Keycode keyCode, KeyEvent e)
            {
                Handled = handled;
                KeyCode = keyCode;
                Event = e;
            }

            public bool Handled { get; set; }
            public Keycode KeyCode { get; private set; }
            public KeyEvent Event { get; private set; }
        }
    }

    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2,
    }
}
