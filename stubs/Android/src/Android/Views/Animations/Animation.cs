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
        RelativeToSelf = 1,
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
        public bool FillAfter { get; set; }
        public bool HasStarted { get; private set; }
        public bool HasEnded { get; private set; }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        internal void Run ()
        {
            int run = ++generation;
            HasStarted = true;
            HasEnded = false;
            AnimationStart?.Invoke (this, new AnimationStartEventArgs (this));
            if (RepeatCount == Infinite)
                return;
            // Only the time passes in this stub: AnimationEnd is raised after StartOffset plus
            // Duration times (RepeatCount + 1), for example 100 + 200 × 3 = 700 ms, and no view
            // property ever changes.
            new Handler (Looper.MainLooper).PostDelayed (() => {
                if (run != generation || HasEnded)
                    return;
                HasEnded = true;
                AnimationEnd?.Invoke (this, new AnimationEndEventArgs (this));
            }, StartOffset + Duration * (RepeatCount + 1));
        }

        public void StartNow ()
        {
            Run ();
        }

        /// <summary>
        /// Cancel here raises no AnimationEnd, unlike Android, which calls the end callback when a
        /// started animation is cancelled; in this stub it only stops the pending end.
        /// </summary>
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
    }

    public class AlphaAnimation : Animation
    {
        /// <summary>
        /// Both alpha values are ignored in this stub; on Android they fade the view from one alpha
        /// to the other.
        /// </summary>
        public AlphaAnimation (float fromAlpha, float toAlpha)
        {
        }
    }

    public class TranslateAnimation : Animation
    {
        public TranslateAnimation (Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue)
        {
        }
    }

    public class AnimationSet : Animation
    {
        public AnimationSet (bool shareInterpolator)
        {
        }

        /// <summary>
        /// The child is not kept in this stub: only its end time and an infinite repeat are folded
        /// into the set. Android keeps and runs each child.
        /// </summary>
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
            // Any root other than set becomes an AlphaAnimation here, and so does each child,
            // whatever its element name; Android builds the type the element names, such as alpha,
            // translate, scale or rotate.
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
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags
    {
    }

    public enum ImeAction
    {
        Go = 2,
        Search = 3,
        Done = 6,
    }

    /// <summary>The phone's soft keyboard: shown or hidden; the phone types into views directly.</summary>
    [Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool KeyboardShown { get; private set; }

        public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            bool was = KeyboardShown;
            KeyboardShown = false;
            return was;
        }
    }
}
