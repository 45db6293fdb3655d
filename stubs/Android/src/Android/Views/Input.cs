// Stand-in for Android.Views' MotionEvent, KeyEvent and Keycode (values as on Android).
using System;
using Android.Runtime;

namespace Android.Views
{
    [Flags]
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        PointerDown = 5,
        PointerUp = 6,
        Mask = 255,
        PointerIndexMask = 65280,
    }

    /// <summary>A touch: an action and the pointers' positions (relative to the view it is given to).</summary>
    [Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float[] xs;
        readonly float[] ys;
        readonly int[] ids;

        public MotionEvent (MotionEventActions action, float[] xs, float[] ys, long eventTime = 0)
        {
            Action = action;
            this.xs = xs;
            this.ys = ys;
            ids = new int [xs.Length];
            for (int i = 0; i < ids.Length; i++)
                ids [i] = i;
            EventTime = eventTime == 0 ? Android.OS.SystemClock.UptimeMillis () : eventTime;
            // DownTime is the event's own time here, unless Obtain copies it, and not the time of
            // the gesture's first down as on Android.
            DownTime = EventTime;
        }

        public static MotionEvent Obtain (MotionEvent other)
        {
            return new MotionEvent (other.Action, (float[]) other.xs.Clone (), (float[]) other.ys.Clone (), other.EventTime) { DownTime = other.DownTime };
        }

        public MotionEventActions Action { get; private set; }

        public MotionEventActions ActionMasked {
            get { return Action & MotionEventActions.Mask; }
        }

        public int ActionIndex {
            get { return ((int) Action & (int) MotionEventActions.PointerIndexMask) >> 8; }
        }

        public int PointerCount {
            get { return xs.Length; }
        }

        public long EventTime { get; private set; }
        public long DownTime { get; private set; }

        public float GetX () { return xs [0]; }
        public float GetY () { return ys [0]; }
        public float GetX (int pointerIndex) { return xs [pointerIndex]; }
        public float GetY (int pointerIndex) { return ys [pointerIndex]; }
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public enum Keycode
    {
        Back = 4,
        Search = 84,
    }

    [Register ("android/view/KeyEvent", DoNotGenerateAcw = true)]
    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent (KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; private set; }
        public Keycode KeyCode { get; private set; }
    }
}
