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
        Outside = 4,
        PointerDown = 5,
        PointerUp = 6,
        Mask = 255,
        PointerIndexMask = 65280,
        PointerIndexShift = 8,
        Pointer1Down = 5,
        Pointer2Down = 261,
        Pointer1Up = 6,
        Pointer2Up = 262,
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
            DownTime = EventTime;
        }

        public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
        {
            return new MotionEvent (action, new [] { x }, new [] { y }, eventTime) { DownTime = downTime };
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

        public float RawX { get { return xs [0]; } }
        public float RawY { get { return ys [0]; } }
        public float Pressure { get { return 1f; } }

        public float GetX () { return xs [0]; }
        public float GetY () { return ys [0]; }
        public float GetX (int pointerIndex) { return xs [pointerIndex]; }
        public float GetY (int pointerIndex) { return ys [pointerIndex]; }
        public float GetPressure (int pointerIndex) { return 1f; }
        public int GetPointerId (int pointerIndex) { return ids [pointerIndex]; }
        public int FindPointerIndex (int pointerId) { return Array.IndexOf (ids, pointerId); }

        public void SetLocation (float x, float y)
        {
            float dx = x - xs [0], dy = y - ys [0];
            for (int i = 0; i < xs.Length; i++) {
                xs [i] += dx;
                ys [i] += dy;
            }
        }

        public void Recycle ()
        {
        }
    }

    [Flags]
    public enum MetaKeyStates
    {
        None = 0,
        ShiftOn = 1,
        AltOn = 2,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
        Multiple = 2,
    }

    public enum Keycode
    {
        Unknown = 0,
        SoftLeft = 1,
        SoftRight = 2,
        Home = 3,
        Back = 4,
        Call = 5,
        Endcall = 6,
        Num0 = 7,
        DpadUp = 19,
        DpadDown = 20,
        DpadLeft = 21,
        DpadRight = 22,
        DpadCenter = 23,
        VolumeUp = 24,
        VolumeDown = 25,
        Power = 26,
        Camera = 27,
        Clear = 28,
        Space = 62,
        Tab = 61,
        Enter = 66,
        Del = 67,
        Menu = 82,
        Search = 84,
        Escape = 111,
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
        public int RepeatCount { get; set; }
        public bool IsTracking { get { return false; } }
        public bool IsCanceled { get { return false; } }
    }
}
