// Part of the phone stand-in (see Device.cs): the finger gestures it plays on a view (drag, pinch,
// twist) as the touch events a real screen sends, and what the camera sees of the printed target.
using System;
using Android.Views;

namespace Phone
{
    static class Gestures
    {
        const int Steps = 8;
        const float Radius = 100f;

        /// <summary>
        /// drag DX DY, pinch FACTOR, twist DEGREES on view: the touches go to the topmost view at
        /// the finger that takes them, starting from view.
        /// </summary>
        public static string Play (string verb, View view, float[] values)
        {
            int needed = verb == "drag" ? 2 : 1;
            if (values.Length < needed)
                return verb == "drag" ? "drag VIEW DX DY" : verb + " VIEW " + (verb == "pinch" ? "FACTOR" : "DEGREES");
            float cx = Math.Max (view.Width, 2 * Radius + 2) / 2f;
            float cy = Math.Max (view.Height, 2 * Radius + 2) / 2f;
            // Two fingers on a line through the centre: a pinch moves them apart by the factor, a
            // twist turns the line by the angle.
            Func<int, float[][]> fingers = i => {
                double r = verb == "pinch" ? Radius * Math.Pow (values [0], (double) i / Steps) : Radius;
                double a = verb == "twist" ? values [0] * Math.PI / 180 * i / Steps : 0;
                float dx = (float) (r * Math.Cos (a)), dy = (float) (r * Math.Sin (a));
                return new [] { new [] { cx - dx, cx + dx }, new [] { cy - dy, cy + dy } };
            };
            float[][] p = verb == "drag" ? new [] { new [] { cx }, new [] { cy } } : fingers (0);
            View target = Target (view, new MotionEvent (MotionEventActions.Down, new [] { p [0] [0] }, new [] { p [1] [0] }));
            if (target == null)
                return "nothing takes touches on this view";
            if (verb == "drag") {
                for (int i = 1; i <= Steps; i++)
                    target.DispatchTouchEvent (new MotionEvent (MotionEventActions.Move, new [] { cx + values [0] * i / Steps }, new [] { cy + values [1] * i / Steps }));
                target.DispatchTouchEvent (new MotionEvent (MotionEventActions.Up, new [] { cx + values [0] }, new [] { cy + values [1] }));
                return null;
            }
            target.DispatchTouchEvent (new MotionEvent ((MotionEventActions) ((int) MotionEventActions.PointerDown | 1 << 8), p [0], p [1]));
            for (int i = 1; i <= Steps; i++) {
                p = fingers (i);
                target.DispatchTouchEvent (new MotionEvent (MotionEventActions.Move, p [0], p [1]));
            }
            target.DispatchTouchEvent (new MotionEvent ((MotionEventActions) ((int) MotionEventActions.PointerUp | 1 << 8), p [0], p [1]));
            target.DispatchTouchEvent (new MotionEvent (MotionEventActions.Up, new [] { p [0] [0] }, new [] { p [1] [0] }));
            return null;
        }

        /// <summary>
        /// The view that takes the first touch: the topmost child that takes it, else view itself.
        /// </summary>
        static View Target (View view, MotionEvent down)
        {
            if (view.Visibility != ViewStates.Visible)
                return null;
            var group = view as ViewGroup;
            if (group != null && !group.OnInterceptTouchEvent (down)) {
                for (int i = group.ChildCount - 1; i >= 0; i--) {
                    View found = Target (group.GetChildAt (i), down);
                    if (found != null)
                        return found;
                }
            }
            return view.DispatchTouchEvent (down) ? view : null;
        }

        /// <summary>
        /// target on|off: whether the AR camera sees the printed target.
        /// </summary>
        public static string Target (string state)
        {
            if (state != "on" && state != "off")
                return "target on|off";
            Com.Qualcomm.Vuforia.VuforiaJava.TargetInView = state == "on";
            return null;
        }
    }
}
