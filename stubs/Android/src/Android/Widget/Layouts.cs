// Stand-in for Android.Widget's layouts and simple views: FrameLayout, LinearLayout (children
// stacked), RelativeLayout, ScrollView, ImageView (keeps its bitmap/drawable), ProgressBar,
// SlidingDrawer (handle and content, open or closed) and Toast (Host lists the texts shown).
using System;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public class FrameLayout : ViewGroup
    {
        public FrameLayout (Context context) : base (context) { }
        public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
        public FrameLayout (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
        protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs)
        {
            return new LayoutParams (Context, attrs);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }
        }
    }

    [Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
    public class LinearLayout : ViewGroup
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayout (Context context) : base (context) { }

        public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            // Only android:orientation is read here; attributes such as android:weightSum are not,
            // so WeightSum stays 0 unless set in code, unlike Android, which reads it from XML.
            if ((attrs as XmlAttributeSet)?.AndroidValue ("orientation") == "vertical")
                Orientation = Vertical;
        }

        /// <summary>
        /// Unlike Android, which applies defStyle when reading attributes, this stub ignores it and
        /// delegates to the two-argument constructor.
        /// </summary>
        public LinearLayout (Context context, IAttributeSet attrs, int defStyle) : this (context, attrs) { }

        /// <summary>Horizontal (0) or Vertical (1).</summary>
        public int Orientation { get; set; }
        public float WeightSum { get; set; }

        public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs)
        {
            return new LayoutParams (Context, attrs);
        }

        /// <summary>Children are stacked along the orientation, each taking what it measured.</summary>
        protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
        {
            int w = MeasureSpec.GetSize (widthMeasureSpec), h = MeasureSpec.GetSize (heightMeasureSpec);
            int used = 0;
            for (int i = 0; i < ChildCount; i++) {
                View child = GetChildAt (i);
                if (child.Visibility == ViewStates.Gone)
                    continue;
                ViewGroup.LayoutParams lp = child.LayoutParameters ?? GenerateDefaultLayoutParams ();
                if (Orientation == Vertical) {
                    int left = Math.Max (0, h - used);
                    child.Measure (GetChildMeasureSpec (widthMeasureSpec, PaddingLeft + PaddingRight, lp.Width),
                        GetChildMeasureSpec (MeasureSpec.MakeMeasureSpec (left, MeasureSpec.GetMode (heightMeasureSpec)), PaddingTop + PaddingBottom, lp.Height));
                    used += child.MeasuredHeight;
                } else {
                    int left = Math.Max (0, w - used);
                    child.Measure (GetChildMeasureSpec (MeasureSpec.MakeMeasureSpec (left, MeasureSpec.GetMode (widthMeasureSpec)), PaddingLeft + PaddingRight, lp.Width),
                        GetChildMeasureSpec (heightMeasureSpec, PaddingTop + PaddingBottom, lp.Height));
                    used += child.MeasuredWidth;
                }
            }
            // The space left is shared among the children with a weight, in proportion.
            float weights = 0;
            for (int i = 0; i < ChildCount; i++)
                if (GetChildAt (i).Visibility != ViewStates.Gone && GetChildAt (i).LayoutParameters is LayoutParams wp)
                    weights += wp.Weight;
            int free = (Orientation == Vertical ? h : w) - used;
            if (weights > 0 && free > 0 && MeasureSpec.GetMode (Orientation == Vertical ? heightMeasureSpec : widthMeasureSpec) != MeasureSpecMode.Unspecified) {
                float total = WeightSum > 0 ? WeightSum : weights;
                for (int i = 0; i < ChildCount; i++) {
                    View child = GetChildAt (i);
                    if (child.Visibility == ViewStates.Gone || !(child.LayoutParameters is LayoutParams lp) || lp.Weight <= 0)
                        continue;
                    int share = (int) (free * lp.Weight / total);
                    if (Orientation == Vertical)
                        child.Measure (GetChildMeasureSpec (widthMeasureSpec, PaddingLeft + PaddingRight, lp.Width),
                            MeasureSpec.MakeMeasureSpec (child.MeasuredHeight + share, MeasureSpecMode.Exactly));
                    else
                        child.Measure (MeasureSpec.MakeMeasureSpec (child.MeasuredWidth + share, MeasureSpecMode.Exactly),
                            GetChildMeasureSpec (heightMeasureSpec, PaddingTop + PaddingBottom, lp.Height));
                    used += share;
                }
            }
            int mw = Orientation == Horizontal ? used + PaddingLeft + PaddingRight : w;
            int mh = Orientation == Vertical ? used + PaddingTop + PaddingBottom : h;
            SetMeasuredDimension (ResolveSize (mw, widthMeasureSpec), ResolveSize (mh, heightMeasureSpec));
        }

        /// <summary>
        /// Children are placed edge to edge starting at the padding, with margins and gravity
        /// ignored, unlike Android's LinearLayout, which offsets each child by its margins and
        /// gravity.
        /// </summary>
        protected override void OnLayout (bool changed, int l, int t, int r, int b)
        {
            int x = PaddingLeft, y = PaddingTop;
            for (int i = 0; i < ChildCount; i++) {
                View child = GetChildAt (i);
                if (child.Visibility == ViewStates.Gone)
                    continue;
                child.Layout (x, y, x + child.MeasuredWidth, y + child.MeasuredHeight);
                if (Orientation == Vertical)
                    y += child.MeasuredHeight;
                else
                    x += child.MeasuredWidth;
            }
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public float Weight;

            public LayoutParams (int width, int height) : base (width, height) { }
            public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }
            public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }

            public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs)
            {
                string w = (attrs as XmlAttributeSet)?.AndroidValue ("layout_weight");
                if (w != null)
                    Weight = float.Parse (w, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }

    [Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

        public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs)
        {
            return new LayoutParams (Context, attrs);
        }

        /// <summary>
        /// Positioning rules such as layout_below or layout_alignParentTop are not parsed, unlike
        /// Android's RelativeLayout.LayoutParams, which reads them from XML.
        /// </summary>
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }
        }
    }

    [Register ("android/widget/ScrollView", DoNotGenerateAcw = true)]
    public class ScrollView : FrameLayout
    {
        public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
    }

    [Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
    public class ImageView : View
    {
        Drawable drawable;

        public ImageView (Context context) : base (context) { }

        public ImageView (Context context, IAttributeSet attrs) : this (context, attrs, 0) { }

        public ImageView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            // The src value is kept only as a resource name on a new Drawable and is never
            // resolved to an image, unlike Android, which loads the referenced drawable.
            string src = (attrs as XmlAttributeSet)?.GetAttributeValue (ResourceTable.AndroidNs.NamespaceName, "src");
            if (src != null)
                drawable = new Drawable { ResourceName = src };
        }

        public int ImageLevel { get; private set; }

        public virtual void SetImageBitmap (Bitmap bm)
        {
            SetImageDrawable (bm == null ? null : new BitmapDrawable (Resources, bm));
        }

        public virtual void SetImageResource (int resId)
        {
            SetImageDrawable (resId == 0 ? null : Resources.GetDrawable (resId));
        }

        public virtual void SetImageDrawable (Drawable drawable)
        {
            this.drawable = drawable;
            Invalidate ();
            Android.App.Host.NotifyChanged ();
        }

        public void SetImageLevel (int level)
        {
            ImageLevel = level;
            if (drawable != null)
                drawable.Level = level;
        }
    }

    [Register ("android/widget/ProgressBar", DoNotGenerateAcw = true)]
    public class ProgressBar : View
    {
        int progress;
        int max = 100;

        public ProgressBar (Context context, IAttributeSet attrs) : this (context, attrs, 0) { }

        public ProgressBar (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            var x = attrs as XmlAttributeSet;
            string v = x?.AndroidValue ("max");
            if (v != null)
                max = int.Parse (v);
            v = x?.AndroidValue ("progress");
            if (v != null)
                progress = int.Parse (v);
            Indeterminate = x?.AndroidValue ("indeterminate") != "false" && x?.GetAttributeValue (null, "style")?.Contains ("Horizontal") != true;
        }

        public bool Indeterminate { get; set; }

        public int Progress {
            get { return progress; }
            // Progress is stored even when Indeterminate is true, while Android ignores progress
            // changes in indeterminate mode.
            set {
                progress = Math.Max (0, Math.Min (max, value));
                Android.App.Host.NotifyChanged ();
            }
        }
    }

    /// <summary>A drawer: its handle and content are the children named by handle= and content=; it is open or closed.</summary>
    [Register ("android/widget/SlidingDrawer", DoNotGenerateAcw = true)]
    public class SlidingDrawer : ViewGroup
    {
        readonly int handleId;
        readonly int contentId;
        View handle;
        View content;

        public SlidingDrawer (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            var x = attrs as XmlAttributeSet;
            handleId = ResourceTable.IdOfReference (x?.GetAttributeValue (null, "handle") ?? FindAppAttribute (x, "handle"));
            contentId = ResourceTable.IdOfReference (x?.GetAttributeValue (null, "content") ?? FindAppAttribute (x, "content"));
        }

        static string FindAppAttribute (XmlAttributeSet x, string name)
        {
            if (x == null)
                return null;
            for (int i = 0; i < x.AttributeCount; i++)
                if (x.GetAttributeName (i) == name)
                    return x.GetAttributeValue (i);
            return null;
        }

        public event EventHandler DrawerOpen;
        public event EventHandler DrawerClose;

        public bool IsOpened { get; private set; }

        public View GetHandle ()
        {
            return handle ?? (handle = FindViewById (handleId));
        }

        public View Content {
            get { return content ?? (content = FindViewById (contentId)); }
        }

        protected override void OnFinishInflate ()
        {
            handle = FindViewById (handleId);
            content = FindViewById (contentId);
            if (handle == null)
                throw new ArgumentException ("The handle attribute is must refer to an existing child.");
            if (content == null)
                throw new ArgumentException ("The content attribute is must refer to an existing child.");
            content.Visibility = ViewStates.Gone;
            handle.Click += (s, e) => AnimateToggle ();
        }

        public void Open ()
        {
            if (IsOpened)
                return;
            IsOpened = true;
            Content.Visibility = ViewStates.Visible;
            DrawerOpen?.Invoke (this, EventArgs.Empty);
        }

        public void Close ()
        {
            if (!IsOpened)
                return;
            IsOpened = false;
            Content.Visibility = ViewStates.Gone;
            DrawerClose?.Invoke (this, EventArgs.Empty);
        }

        public void Toggle ()
        {
            if (IsOpened)
                Close ();
            else
                Open ();
        }

        /// <summary>
        /// No animation runs here; the drawer opens or closes at once and DrawerOpen or DrawerClose
        /// fires immediately, unlike Android, which animates and notifies listeners when the
        /// animation ends.
        /// </summary>
        public void AnimateToggle () { Toggle (); }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    [Register ("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        string text;

        /// <summary>
        /// The context argument is ignored.
        /// </summary>
        public Toast (Context context)
        {
        }

        public static Toast MakeText (Context context, string text, ToastLength duration)
        {
            return new Toast (context) { text = text, Duration = duration };
        }

        public static Toast MakeText (Context context, int resId, ToastLength duration)
        {
            return MakeText (context, context.GetString (resId), duration);
        }

        public ToastLength Duration { get; set; }
        public View View { get; set; }

        /// <summary>
        /// Nothing is drawn on screen. The text given to MakeText, or failing that the Text of a
        /// TextView set as View, is passed to Host.ShowToast instead.
        /// </summary>
        public void Show ()
        {
            string shown = text ?? ((View as TextView)?.Text);
            Android.App.Host.ShowToast (shown);
        }
    }
}
