// Stand-in for Android.Views.ViewGroup: children in order, layout parameters, and the plain
// measure/layout that the stand-in window runs (children fill their parent unless sized).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Register ("android/view/ViewManager", DoNotGenerateAcw = true)]
    public interface IViewManager : IJavaObject
    {
        void AddView (View view, ViewGroup.LayoutParams @params);
        void RemoveView (View view);
        void UpdateViewLayout (View view, ViewGroup.LayoutParams @params);
    }

    [Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public abstract class ViewGroup : View, IViewParent, IViewManager
    {
        readonly List<View> children = new List<View> ();

        protected ViewGroup (Context context) : base (context)
        {
        }

        protected ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs)
        {
        }

        protected ViewGroup (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
        }

        protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        IViewParent IViewParent.Parent {
            get { return Parent; }
        }

        public int ChildCount {
            get { return children.Count; }
        }

        public View GetChildAt (int index)
        {
            return index >= 0 && index < children.Count ? children [index] : null;
        }

        public int IndexOfChild (View child)
        {
            return children.IndexOf (child);
        }

        public virtual void AddView (View child)
        {
            AddView (child, -1);
        }

        public virtual void AddView (View child, int index)
        {
            AddView (child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams ());
        }

        public virtual void AddView (View child, LayoutParams @params)
        {
            AddView (child, -1, @params);
        }

        public virtual void AddView (View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = @params;
            if (index < 0 || index > children.Count)
                children.Add (child);
            else
                children.Insert (index, child);
            child.Parent = this;
            if (Attached)
                child.DispatchAttached (true);
            RequestLayout ();
            Host.NotifyChanged ();
        }

        public virtual void RemoveView (View view)
        {
            int i = children.IndexOf (view);
            if (i >= 0)
                RemoveViewAt (i);
        }

        public virtual void RemoveViewAt (int index)
        {
            View child = children [index];
            children.RemoveAt (index);
            child.Parent = null;
            child.DispatchAttached (false);
            RequestLayout ();
            Host.NotifyChanged ();
        }

        public virtual void RemoveAllViews ()
        {
            while (children.Count > 0)
                RemoveViewAt (children.Count - 1);
        }

        /// <summary>
        /// Requests a layout and notifies, just as RemoveAllViews does. Android's
        /// removeAllViewsInLayout removes the children without requesting a layout.
        /// </summary>
        public void RemoveAllViewsInLayout ()
        {
            RemoveAllViews ();
        }

        /// <summary>
        /// Sets the parameters with no checks. Android throws IllegalArgumentException when the
        /// view is not a child of this group or the parameters are not valid for it.
        /// </summary>
        public void UpdateViewLayout (View view, LayoutParams @params)
        {
            view.LayoutParameters = @params;
        }

        public virtual void BringChildToFront (View child)
        {
            if (children.Remove (child))
                children.Add (child);
            RequestLayout ();
        }

        public void RequestDisallowInterceptTouchEvent (bool disallowIntercept)
        {
            (Parent as IViewParent)?.RequestDisallowInterceptTouchEvent (disallowIntercept);
        }

        /// <summary>
        /// The group keeps View's DispatchTouchEvent, so a touch goes to the group's own
        /// OnTouchEvent and never to its children, and this method is not consulted. Android's
        /// ViewGroup asks onInterceptTouchEvent and then passes the touch to the child under the
        /// point.
        /// </summary>
        public virtual bool OnInterceptTouchEvent (Android.Views.MotionEvent ev)
        {
            return false;
        }

        internal override void DispatchAttached (bool attached)
        {
            base.DispatchAttached (attached);
            foreach (View child in children.ToList ())
                child.DispatchAttached (attached);
        }

        internal override View FindViewTraversal (int id)
        {
            if (Id == id)
                return this;
            foreach (View child in children.ToList ()) {
                View found = child.FindViewTraversal (id);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Passes the key on towards the focused view.</summary>
        public override bool DispatchKeyEventPreIme (Android.Views.KeyEvent e)
        {
            if (IsFocused)
                return base.DispatchKeyEventPreIme (e);
            foreach (View child in children.ToList ())
                if (child.HasFocus)
                    return child.DispatchKeyEventPreIme (e);
            return false;
        }

        public override View FindFocus ()
        {
            if (IsFocused)
                return this;
            foreach (View child in children.ToList ()) {
                View f = child.FindFocus ();
                if (f != null)
                    return f;
            }
            return null;
        }

        public override bool HasFocus {
            get { return FindFocus () != null; }
        }

        // Layout parameters

        protected virtual LayoutParams GenerateDefaultLayoutParams ()
        {
            return new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        /// <summary>Layout parameters from a layout element's layout_* attributes.</summary>
        public virtual LayoutParams GenerateLayoutParams (IAttributeSet attrs)
        {
            // Always returns a MarginLayoutParams here. Android's ViewGroup returns a plain
            // LayoutParams read from the same attributes.
            return new MarginLayoutParams (Context, attrs);
        }

        // Measure and layout

        public static int GetChildMeasureSpec (int spec, int padding, int childDimension)
        {
            int size = Math.Max (0, MeasureSpec.GetSize (spec) - padding);
            if (childDimension >= 0)
                return MeasureSpec.MakeMeasureSpec (childDimension, MeasureSpecMode.Exactly);
            // A MatchParent child of an AtMost parent gets Exactly here. Android gives it AtMost
            // with the same size.
            if (childDimension == LayoutParams.MatchParent)
                return MeasureSpec.MakeMeasureSpec (size, MeasureSpec.GetMode (spec) == MeasureSpecMode.Unspecified ? MeasureSpecMode.Unspecified : MeasureSpecMode.Exactly);
            return MeasureSpec.MakeMeasureSpec (size, MeasureSpec.GetMode (spec) == MeasureSpecMode.Unspecified ? MeasureSpecMode.Unspecified : MeasureSpecMode.AtMost);
        }

        protected virtual void MeasureChild (View child, int parentWidthMeasureSpec, int parentHeightMeasureSpec)
        {
            LayoutParams lp = child.LayoutParameters ?? GenerateDefaultLayoutParams ();
            child.Measure (GetChildMeasureSpec (parentWidthMeasureSpec, PaddingLeft + PaddingRight, lp.Width),
                GetChildMeasureSpec (parentHeightMeasureSpec, PaddingTop + PaddingBottom, lp.Height));
        }

        protected void MeasureChildren (int widthMeasureSpec, int heightMeasureSpec)
        {
            foreach (View child in children.ToList ())
                if (child.Visibility != ViewStates.Gone)
                    MeasureChild (child, widthMeasureSpec, heightMeasureSpec);
        }

        protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
        {
            MeasureChildren (widthMeasureSpec, heightMeasureSpec);
            SetMeasuredDimension (GetDefaultSize (MinimumWidth, widthMeasureSpec), GetDefaultSize (MinimumHeight, heightMeasureSpec));
        }

        /// <summary>Children are placed at the padding corner with their measured size.</summary>
        protected override void OnLayout (bool changed, int l, int t, int r, int b)
        {
            // Android's ViewGroup.onLayout is abstract, so each layout class places its children
            // itself.
            foreach (View child in children.ToList ())
                if (child.Visibility != ViewStates.Gone)
                    child.Layout (PaddingLeft, PaddingTop, PaddingLeft + child.MeasuredWidth, PaddingTop + child.MeasuredHeight);
        }

        // Nested types

        [Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public int Width;
            public int Height;

            public LayoutParams (int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams (LayoutParams source)
            {
                Width = source.Width;
                Height = source.Height;
            }

            public LayoutParams (Context c, IAttributeSet attrs)
            {
                var x = attrs as XmlAttributeSet;
                Width = Dimension (x?.AndroidValue ("layout_width"));
                Height = Dimension (x?.AndroidValue ("layout_height"));
            }

            internal static int Dimension (string value)
            {
                switch (value) {
                case null:
                // A missing layout_width or layout_height falls back to WrapContent. Android
                // throws a RuntimeException asking for the attribute.
                case "wrap_content": return WrapContent;
                case "fill_parent":
                case "match_parent": return MatchParent;
                default: return (int) ResourceTable.ParseDimension (value, Resources.App.DisplayMetrics);
                }
            }
        }

        [Register ("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
        public class MarginLayoutParams : LayoutParams
        {
            public int LeftMargin;
            public int TopMargin;
            public int RightMargin;
            public int BottomMargin;

            public MarginLayoutParams (int width, int height) : base (width, height)
            {
            }

            public MarginLayoutParams (LayoutParams source) : base (source)
            {
                if (source is MarginLayoutParams m)
                    SetMargins (m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
            }

            public MarginLayoutParams (Context c, IAttributeSet attrs) : base (c, attrs)
            {
                var x = attrs as XmlAttributeSet;
                string all = x?.AndroidValue ("layout_margin");
                int m = all == null ? 0 : Dimension (all);
                LeftMargin = Margin (x, "layout_marginLeft", m);
                TopMargin = Margin (x, "layout_marginTop", m);
                RightMargin = Margin (x, "layout_marginRight", m);
                BottomMargin = Margin (x, "layout_marginBottom", m);
            }

            static int Margin (XmlAttributeSet x, string name, int fallback)
            {
                string v = x?.AndroidValue (name);
                return v == null ? fallback : Dimension (v);
            }

            public void SetMargins (int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }
}
