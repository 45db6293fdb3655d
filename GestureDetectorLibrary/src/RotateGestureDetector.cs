using System;
using Android.Content;

namespace Android.Views
{
    /// <summary>
    /// Follows the angle of the line from the first finger down to the second. A rotation begins
    /// when a second finger goes down and ends when fewer than two are left;
    /// RotationDegreesDelta is the turn since the last one the listener took, in degrees, positive
    /// in the direction from the screen's x axis towards its y axis.
    /// </summary>
    public class RotateGestureDetector
    {
        public interface IOnRotateGestureListener
        {
            /// <summary>
            /// Returns whether the turn was taken; if not, the next RotationDegreesDelta also holds it.
            /// </summary>
            bool OnRotate(RotateGestureDetector detector);

            /// <summary>
            /// Returns whether the rotation should go on.
            /// </summary>
            bool OnRotateBegin(RotateGestureDetector detector);

            void OnRotateEnd(RotateGestureDetector detector);
        }

        readonly IOnRotateGestureListener listener;
        double previousAngle;

        public RotateGestureDetector(Context context, IOnRotateGestureListener listener)
        {
            this.listener = listener;
        }

        public bool IsInProgress { get; private set; }

        public float RotationDegreesDelta { get; private set; }

        public bool OnTouchEvent(MotionEvent e)
        {
            var action = e.ActionMasked;
            // The finger being lifted no longer counts.
            int skip = action == MotionEventActions.PointerUp ? e.ActionIndex : -1;
            int first = -1, second = -1;
            for (int i = 0; i < e.PointerCount && second < 0; i++)
            {
                if (i == skip)
                    continue;
                if (first < 0)
                    first = i;
                else
                    second = i;
            }

            if (action == MotionEventActions.Up || action == MotionEventActions.Cancel || second < 0)
            {
                if (IsInProgress)
                    listener.OnRotateEnd(this);
                ResetState();
                return true;
            }

            double angle = Math.Atan2(e.GetY(second) - e.GetY(first), e.GetX(second) - e.GetX(first)) * 180 / Math.PI;
            if (action == MotionEventActions.PointerDown || action == MotionEventActions.PointerUp)
            {
                // Another pair of fingers may now make the line: start from its angle.
                previousAngle = angle;
                if (!IsInProgress)
                    IsInProgress = listener.OnRotateBegin(this);
                return true;
            }

            if (action == MotionEventActions.Move && IsInProgress)
            {
                double delta = angle - previousAngle;
                if (delta > 180)
                    delta -= 360;
                else if (delta <= -180)
                    delta += 360;
                RotationDegreesDelta = (float)delta;
                if (listener.OnRotate(this))
                    previousAngle = angle;
            }
            return true;
        }

        /// <summary>
        /// Forgets the rotation in progress without telling the listener.
        /// </summary>
        public void ResetState()
        {
            IsInProgress = false;
            RotationDegreesDelta = 0;
        }
    }
}
