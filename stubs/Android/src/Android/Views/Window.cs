// Stand-in for Android.Views.Window and the window manager: a window's root view holds the
// content frame (android:id/content); a RequestLayout anywhere in it queues one measure/layout
// pass on the UI thread at the phone's screen size, then the global-layout listeners run.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        AllowLock = 1,
        DimBehind = 2,
        NotFocusable = 8,
        NotTouchable = 16,
        KeepScreenOn = 128,
        LayoutInScreen = 256,
        Fullscreen = 1024,
        ForceNotFullscreen = 2048,
        HardwareAccelerated = 16777216,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateUnchanged = 1,
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateVisible = 4,
        StateAlwaysVisible = 5,
        AdjustUnspecified = 0,
        AdjustResize = 16,
        AdjustPan = 32,
        AdjustNothing = 48,
    }

    public enum WindowFeatures
    {
        OptionsPanel = 0,
        NoTitle = 1,
        Progress = 2,
        LeftIcon = 3,
        RightIcon = 4,
        IndeterminateProgress = 5,
        ContextMenu = 6,
        CustomTitle = 7,
        ActionBar = 8,
        ActionBarOverlay = 9,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
        FillHorizontal = 7,
        FillVertical = 112,
        Fill = 119,
    }

    [Register ("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object
    {
        readonly WindowRoot root;

        public Window (Context context)
        {
            Context = context;
            root = new WindowRoot (context, this);
            root.AddView (new FrameLayout (context) { Id = Android.Resource.Id.Content },
                new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            Attributes = new WindowManagerLayoutParams ();
        }

        public Context Context { get; private set; }

        public View DecorView {
            get { return root; }
        }

        public WindowManagerLayoutParams Attributes { get; set; }

        public View FindViewById (int id)
        {
            return root.FindViewById (id);
        }

        public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask)
        {
            Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);
        }

        public void AddFlags (WindowManagerFlags flags)
        {
            SetFlags (flags, flags);
        }

        public void ClearFlags (WindowManagerFlags flags)
        {
            SetFlags (0, flags);
        }

        public void SetSoftInputMode (SoftInput mode)
        {
            Attributes.SoftInputMode = mode;
        }

        public bool RequestFeature (WindowFeatures featureId)
        {
            return true;
        }

        public void SetBackgroundDrawable (Drawable drawable)
        {
            root.SetBackgroundDrawable (drawable);
        }

        public void SetBackgroundDrawableResource (int resid)
        {
            root.SetBackgroundResource (resid);
        }

        public void SetLayout (int width, int height)
        {
        }

        public void SetGravity (GravityFlags gravity)
        {
        }

        public void SetFormat (Format format)
        {
        }

        public void SetTitle (string title)
        {
        }

        internal void Detach ()
        {
            root.Show (false);
        }

        internal void Attach ()
        {
            root.Show (true);
            root.RequestLayout ();
        }
    }

    /// <summary>The root view of a window.</summary>
    sealed class WindowRoot : FrameLayout
    {
        readonly Window window;
        bool scheduled;
        bool inTraversal;
        bool detached;

        public WindowRoot (Context context, Window window) : base (context)
        {
            this.window = window;
        }

        public override void RequestLayout ()
        {
            if (scheduled || detached)
                return;
            scheduled = true;
            new Handler (Looper.MainLooper).PostDelayed (Traverse, inTraversal ? 16 : 0);
        }

        internal void Show (bool shown)
        {
            detached = !shown;
            if (!shown)
                DispatchAttached (false);
        }

        void Traverse ()
        {
            scheduled = false;
            if (detached)
                return;
            inTraversal = true;
            try {
                var metrics = Resources.DisplayMetrics;
                DispatchAttached (true);
                Measure (MeasureSpec.MakeMeasureSpec (metrics.WidthPixels, MeasureSpecMode.Exactly),
                    MeasureSpec.MakeMeasureSpec (metrics.HeightPixels, MeasureSpecMode.Exactly));
                Layout (0, 0, metrics.WidthPixels, metrics.HeightPixels);
                ViewTreeObserver.DispatchOnGlobalLayout ();
            } finally {
                inTraversal = false;
            }
            Host.NotifyChanged ();
        }
    }

    [Register ("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        readonly List<IOnGlobalLayoutListener> listeners = new List<IOnGlobalLayoutListener> ();
        readonly List<EventHandler> handlers = new List<EventHandler> ();

        public bool IsAlive {
            get { return true; }
        }

        public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener)
        {
            listeners.Add (listener);
        }

        public void RemoveGlobalOnLayoutListener (IOnGlobalLayoutListener victim)
        {
            listeners.Remove (victim);
        }

        public void RemoveOnGlobalLayoutListener (IOnGlobalLayoutListener victim)
        {
            listeners.Remove (victim);
        }

        public event EventHandler GlobalLayout {
            add { handlers.Add (value); }
            remove { handlers.Remove (value); }
        }

        internal void DispatchOnGlobalLayout ()
        {
            foreach (var l in listeners.ToList ())
                l.OnGlobalLayout ();
            foreach (var h in handlers.ToList ())
                h (this, EventArgs.Empty);
        }

        [Register ("android/view/ViewTreeObserver$OnGlobalLayoutListener", DoNotGenerateAcw = true)]
        public interface IOnGlobalLayoutListener : IJavaObject
        {
            void OnGlobalLayout ();
        }
    }

    [Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper ()
        {
        }

        public ContextThemeWrapper (Context @base, int themeres) : base (@base)
        {
        }

        protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public virtual void SetTheme (int resid)
        {
        }
    }

    [Register ("android/view/WindowManager", DoNotGenerateAcw = true)]
    public interface IWindowManager : IViewManager
    {
        Display DefaultDisplay { get; }
    }


    [Register ("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerFlags Flags;
        public SoftInput SoftInputMode;
        public float ScreenBrightness = -1f;
        public float DimAmount;
        public GravityFlags Gravity;

        public WindowManagerLayoutParams () : base (MatchParent, MatchParent)
        {
        }
    }

    public enum SurfaceOrientation
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3,
    }

    [Register ("android/view/Display", DoNotGenerateAcw = true)]
    public class Display : Java.Lang.Object
    {
        public SurfaceOrientation Rotation {
            get { return SurfaceOrientation.Rotation0; }
        }

        public SurfaceOrientation Orientation {
            get { return Rotation; }
        }

        public int Width {
            get { return Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels; }
        }

        public int Height {
            get { return Android.Content.Res.Resources.System.DisplayMetrics.HeightPixels; }
        }

        public void GetMetrics (Android.Util.DisplayMetrics outMetrics)
        {
            var m = Android.Content.Res.Resources.System.DisplayMetrics;
            outMetrics.WidthPixels = m.WidthPixels;
            outMetrics.HeightPixels = m.HeightPixels;
            outMetrics.Density = m.Density;
            outMetrics.ScaledDensity = m.ScaledDensity;
            outMetrics.DensityDpi = m.DensityDpi;
            outMetrics.Xdpi = m.Xdpi;
            outMetrics.Ydpi = m.Ydpi;
        }

        public void GetSize (Point outSize)
        {
            outSize.X = Width;
            outSize.Y = Height;
        }
    }
}

namespace Android.Content
{
    /// <summary>The phone's window manager service (one screen, views added as their own windows).</summary>
    sealed class WindowManagerImpl : Java.Lang.Object, Android.Views.IWindowManager
    {
        readonly Android.Views.Display display = new Android.Views.Display ();

        public Android.Views.Display DefaultDisplay {
            get { return display; }
        }

        public void AddView (Android.Views.View view, Android.Views.ViewGroup.LayoutParams @params)
        {
        }

        public void RemoveView (Android.Views.View view)
        {
        }

        public void UpdateViewLayout (Android.Views.View view, Android.Views.ViewGroup.LayoutParams @params)
        {
        }
    }
}
