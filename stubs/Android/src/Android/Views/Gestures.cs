// Stand-in for Android.Views' GestureDetector (down, single tap, double tap, scroll, fling) and
// ScaleGestureDetector (two-finger pinch: span, scale factor, focus), computed from the
// MotionEvents the view is given.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    [Register ("android/view/GestureDetector", DoNotGenerateAcw = true)]
    public class GestureDetector : Java.Lang.Object
    {
        const long DoubleTapTimeout = 300;
        readonly IOnGestureListener listener;
        IOnDoubleTapListener doubleTap;
        readonly float touchSlop;
        MotionEvent down;
        MotionEvent previousUp;
        float lastX, lastY;
        bool moved;
        bool secondTap;
        int tapGeneration;

        public GestureDetector (Context context, IOnGestureListener listener)
        {
            this.listener = listener;
            doubleTap = listener as IOnDoubleTapListener;
            touchSlop = 8 * context.Resources.DisplayMetrics.Density;
        }

        /// <summary>
        /// OnShowPress and OnLongPress are never called by this stub, unlike Android, which calls
        /// them when a press is held without moving.
        /// </summary>
        public bool OnTouchEvent (MotionEvent e)
        {
            bool handled = false;
            switch (e.ActionMasked) {
            case MotionEventActions.Down:
                secondTap = doubleTap != null && previousUp != null && e.EventTime - previousUp.EventTime <= DoubleTapTimeout
                    && Math.Abs (e.GetX () - previousUp.GetX ()) < touchSlop * 4 && Math.Abs (e.GetY () - previousUp.GetY ()) < touchSlop * 4;
                tapGeneration++;
                if (secondTap) {
                    handled |= doubleTap.OnDoubleTap (e);
                    handled |= doubleTap.OnDoubleTapEvent (e);
                }
                down = MotionEvent.Obtain (e);
                lastX = e.GetX ();
                lastY = e.GetY ();
                moved = false;
                handled |= listener.OnDown (e);
                break;
            case MotionEventActions.Move:
                if (down == null || e.PointerCount > 1)
                    break;
                float dx = lastX - e.GetX (), dy = lastY - e.GetY ();
                if (!moved && (Math.Abs (e.GetX () - down.GetX ()) > touchSlop || Math.Abs (e.GetY () - down.GetY ()) > touchSlop))
                    moved = true;
                if (moved && (dx != 0 || dy != 0)) {
                    handled |= listener.OnScroll (down, e, dx, dy);
                    lastX = e.GetX ();
                    lastY = e.GetY ();
                }
                break;
            case MotionEventActions.Up:
                if (down == null)
                    break;
                if (secondTap) {
                    handled |= doubleTap.OnDoubleTapEvent (e);
                    previousUp = null;
                } else if (!moved) {
                    handled |= listener.OnSingleTapUp (e);
                    previousUp = MotionEvent.Obtain (e);
                    if (doubleTap != null) {
                        int generation = tapGeneration;
                        MotionEvent tap = down;
                        new Android.OS.Handler ().PostDelayed (() => {
                            if (generation == tapGeneration)
                                doubleTap.OnSingleTapConfirmed (tap);
                        }, DoubleTapTimeout);
                    }
                } else {
                    // Any release after moving past the slop flings here, at the average speed
                    // from down to up. For example, 300 px over 150 ms gives 2000 px/s. Android
                    // measures velocity with a velocity tracker and flings only above a minimum
                    // speed.
                    long dt = Math.Max (1, e.EventTime - down.EventTime);
                    handled |= listener.OnFling (down, e, (e.GetX () - down.GetX ()) * 1000 / dt, (e.GetY () - down.GetY ()) * 1000 / dt);
                    previousUp = null;
                }
                down = null;
                break;
            case MotionEventActions.Cancel:
                down = null;
                break;
            }
            return handled;
        }

        [Register ("android/view/GestureDetector$OnGestureListener", DoNotGenerateAcw = true)]
        public interface IOnGestureListener : IJavaObject
        {
            bool OnDown (MotionEvent e);
            bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress (MotionEvent e);
            bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress (MotionEvent e);
            bool OnSingleTapUp (MotionEvent e);
        }

        [Register ("android/view/GestureDetector$OnDoubleTapListener", DoNotGenerateAcw = true)]
        public interface IOnDoubleTapListener : IJavaObject
        {
            bool OnDoubleTap (MotionEvent e);
            bool OnDoubleTapEvent (MotionEvent e);
            bool OnSingleTapConfirmed (MotionEvent e);
        }
    }

    [Register ("android/view/ScaleGestureDetector", DoNotGenerateAcw = true)]
    public class ScaleGestureDetector : Java.Lang.Object
    {
        readonly IOnScaleGestureListener listener;
        float previousSpan, currentSpan;

        public ScaleGestureDetector (Context context, IOnScaleGestureListener listener)
        {
            this.listener = listener;
        }

        public bool IsInProgress { get; private set; }
        public float FocusX { get; private set; }
        public float FocusY { get; private set; }
        public long TimeDelta { get; private set; }
        public long EventTime { get; private set; }

        public float ScaleFactor {
            get { return previousSpan > 0 ? currentSpan / previousSpan : 1f; }
        }

        /// <summary>
        /// Only the first two pointers count here, for both the span and the focus; Android
        /// averages over every pointer that is down and also applies a minimum span before a scale
        /// begins.
        /// </summary>
        static float Span (MotionEvent e)
        {
            float dx = e.GetX (0) - e.GetX (1), dy = e.GetY (0) - e.GetY (1);
            return (float) Math.Sqrt (dx * dx + dy * dy);
        }

        public bool OnTouchEvent (MotionEvent e)
        {
            MotionEventActions action = e.ActionMasked;
            if (IsInProgress && (action == MotionEventActions.PointerUp || action == MotionEventActions.Up || action == MotionEventActions.Cancel || e.PointerCount < 2)) {
                listener.OnScaleEnd (this);
                IsInProgress = false;
                return true;
            }
            if (e.PointerCount < 2)
                return true;
            FocusX = (e.GetX (0) + e.GetX (1)) / 2;
            FocusY = (e.GetY (0) + e.GetY (1)) / 2;
            long time = e.EventTime;
            if (!IsInProgress) {
                previousSpan = currentSpan = Span (e);
                if (currentSpan > 0) {
                    EventTime = time;
                    IsInProgress = listener.OnScaleBegin (this);
                }
                return true;
            }
            if (action == MotionEventActions.Move) {
                currentSpan = Span (e);
                TimeDelta = time - EventTime;
                if (listener.OnScale (this)) {
                    previousSpan = currentSpan;
                    EventTime = time;
                }
            }
            return true;
        }

        [Register ("android/view/ScaleGestureDetector$OnScaleGestureListener", DoNotGenerateAcw = true)]
        public interface IOnScaleGestureListener : IJavaObject
        {
            bool OnScale (ScaleGestureDetector detector);
            bool OnScaleBegin (ScaleGestureDetector detector);
            void OnScaleEnd (ScaleGestureDetector detector);
        }
    }
}
