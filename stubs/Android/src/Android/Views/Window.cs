// Stand-in for Android.Views.Window and the window manager: a window's root view holds the
// content frame (android:id/content); a RequestLayout anywhere in it queues one measure/layout
// pass on the UI thread at the phone's screen size, then the global-layout listeners run.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
    }

    [Flags]
    public enum SoftInput
    {
        StateAlwaysHidden = 3,
        AdjustResize = 16,
        AdjustPan = 32,
    }

    [Flags]
    public enum GravityFlags
    {
        Center = 17,
    }

    [Register ("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object
    {
        readonly WindowRoot root;

        public Window (Context context)
        {
            Context = context;
            root = new WindowRoot (context);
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

        public void SetBackgroundDrawable (Drawable drawable)
        {
            root.SetBackgroundDrawable (drawable);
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
        bool scheduled;
        bool inTraversal;
        bool detached;

        public WindowRoot (Context context) : base (context)
        {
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

        public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener)
        {
            listeners.Add (listener);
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

        protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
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
        /// <summary>
        /// Fixed at Rotation0 whatever the orientation. Android reports the screen's current
        /// rotation.
        /// </summary>
        public SurfaceOrientation Rotation {
            get { return SurfaceOrientation.Rotation0; }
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

        /// <summary>
        /// Empty body: the view is not shown, attached or laid out. Android's window manager puts
        /// it on screen as a window of its own.
        /// </summary>
        public void AddView (Android.Views.View view, Android.Views.ViewGroup.LayoutParams @params)
        {
        }

        /// <summary>
        /// Empty body. Android removes the view's window, and throws IllegalArgumentException for a
        /// view it never added.
        /// </summary>
        public void RemoveView (Android.Views.View view)
        {
        }

        /// <summary>
        /// Empty body. Android applies the new parameters to the view's window.
        /// </summary>
        public void UpdateViewLayout (Android.Views.View view, Android.Views.ViewGroup.LayoutParams @params)
        {
        }
    }
}
