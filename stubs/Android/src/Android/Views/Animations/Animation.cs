// Stand-in for Android.Views.Animations: no frames are drawn; an animation starts, and ends
// (AnimationEnd) once its duration has passed on the UI loop, unless it repeats forever.
using System;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Views.Animations
{
    public enum Dimension
    {
        Absolute = 0,
        RelativeToSelf = 1,
        RelativeToParent = 2,
    }

    [Register ("android/view/animation/Animation", DoNotGenerateAcw = true)]
    public abstract class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;
        int generation;

        protected Animation ()
        {
        }

        public long Duration { get; set; }
        public long StartOffset { get; set; }
        public int RepeatCount { get; set; }
        public RepeatMode RepeatMode { get; set; }
        public bool FillAfter { get; set; }
        public bool FillBefore { get; set; }
        public bool FillEnabled { get; set; }
        public IInterpolator Interpolator { get; set; }
        public bool HasStarted { get; private set; }
        public bool HasEnded { get; private set; }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        public event EventHandler<AnimationRepeatEventArgs> AnimationRepeat;

        IAnimationListener listener;

        public void SetAnimationListener (IAnimationListener listener)
        {
            this.listener = listener;
        }

        public void SetInterpolator (Context context, int resID)
        {
        }

        internal void Run ()
        {
            int run = ++generation;
            HasStarted = true;
            HasEnded = false;
            listener?.OnAnimationStart (this);
            AnimationStart?.Invoke (this, new AnimationStartEventArgs (this));
            if (RepeatCount == Infinite)
                return;
            new Handler (Looper.MainLooper).PostDelayed (() => {
                if (run != generation || HasEnded)
                    return;
                HasEnded = true;
                listener?.OnAnimationEnd (this);
                AnimationEnd?.Invoke (this, new AnimationEndEventArgs (this));
            }, StartOffset + Duration * (RepeatCount + 1));
        }

        public void Start ()
        {
            Run ();
        }

        public void StartNow ()
        {
            Run ();
        }

        public virtual void Cancel ()
        {
            generation++;
            HasEnded = true;
        }

        public virtual void Reset ()
        {
            generation++;
            HasStarted = false;
            HasEnded = false;
        }

        public class AnimationStartEventArgs : EventArgs
        {
            public AnimationStartEventArgs (Animation animation) { Animation = animation; }
            public Animation Animation { get; private set; }
        }

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs (Animation animation) { Animation = animation; }
            public Animation Animation { get; private set; }
        }

        public class AnimationRepeatEventArgs : EventArgs
        {
            public AnimationRepeatEventArgs (Animation animation) { Animation = animation; }
            public Animation Animation { get; private set; }
        }

        [Register ("android/view/animation/Animation$AnimationListener", DoNotGenerateAcw = true)]
        public interface IAnimationListener : IJavaObject
        {
            void OnAnimationStart (Animation animation);
            void OnAnimationEnd (Animation animation);
            void OnAnimationRepeat (Animation animation);
        }
    }

    public enum RepeatMode
    {
        Restart = 1,
        Reverse = 2,
    }

    [Register ("android/view/animation/Interpolator", DoNotGenerateAcw = true)]
    public interface IInterpolator : IJavaObject
    {
        float GetInterpolation (float input);
    }

    public class LinearInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation (float input) { return input; }
    }

    public class AccelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation (float input) { return input * input; }
    }

    public class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation (float input) { return 1f - (1f - input) * (1f - input); }
    }

    public class AlphaAnimation : Animation
    {
        public AlphaAnimation (float fromAlpha, float toAlpha)
        {
        }
    }

    public class TranslateAnimation : Animation
    {
        public TranslateAnimation (float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
        {
        }

        public TranslateAnimation (Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue)
        {
        }
    }

    public class RotateAnimation : Animation
    {
        public RotateAnimation (float fromDegrees, float toDegrees)
        {
        }

        public RotateAnimation (float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue)
        {
        }
    }

    public class ScaleAnimation : Animation
    {
        public ScaleAnimation (float fromX, float toX, float fromY, float toY)
        {
        }
    }

    public class AnimationSet : Animation
    {
        public AnimationSet (bool shareInterpolator)
        {
        }

        public void AddAnimation (Animation a)
        {
            Duration = Math.Max (Duration, a.StartOffset + a.Duration);
            if (a.RepeatCount == Infinite)
                RepeatCount = Infinite;
        }
    }

    /// <summary>Loads anim/*.xml: the duration and repeat count are read; the frames are not.</summary>
    public static class AnimationUtils
    {
        public static Animation LoadAnimation (Context context, int id)
        {
            System.Xml.Linq.XElement root = ResourceTable.LoadXml (id).Root;
            Animation a = root.Name.LocalName == "set" ? new AnimationSet (true) : (Animation) new AlphaAnimation (1, 1);
            Read (root, a);
            if (a is AnimationSet set) {
                foreach (var child in root.Elements ()) {
                    var part = new AlphaAnimation (1, 1);
                    Read (child, part);
                    set.AddAnimation (part);
                }
            }
            return a;
        }

        static void Read (System.Xml.Linq.XElement e, Animation a)
        {
            string duration = ResourceTable.Resolve ((string) e.Attribute (ResourceTable.AndroidNs + "duration"));
            if (duration != null)
                a.Duration = long.Parse (duration);
            string offset = ResourceTable.Resolve ((string) e.Attribute (ResourceTable.AndroidNs + "startOffset"));
            if (offset != null)
                a.StartOffset = long.Parse (offset);
            string repeat = (string) e.Attribute (ResourceTable.AndroidNs + "repeatCount");
            if (repeat != null)
                a.RepeatCount = repeat == "infinite" ? Animation.Infinite : int.Parse (repeat);
            string fill = (string) e.Attribute (ResourceTable.AndroidNs + "fillAfter");
            if (fill != null)
                a.FillAfter = bool.Parse (fill);
        }

        public static long CurrentAnimationTimeMillis ()
        {
            return SystemClock.UptimeMillis ();
        }
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    [Flags]
    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2,
    }

    public enum ImeAction
    {
        Unspecified = 0,
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6,
    }

    /// <summary>The phone's soft keyboard: shown or hidden; the phone types into views directly.</summary>
    [Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool IsActive {
            get { return KeyboardShown; }
        }

        public bool KeyboardShown { get; private set; }

        public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            bool was = KeyboardShown;
            KeyboardShown = false;
            return was;
        }

        public bool ShowSoftInput (View view, ShowFlags flags)
        {
            KeyboardShown = true;
            return true;
        }

        public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags)
        {
            KeyboardShown = !KeyboardShown;
        }
    }
}
