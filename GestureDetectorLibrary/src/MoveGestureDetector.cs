using System;
using System.Drawing;
using Android.Content;

namespace Android.Views
{
    /// <summary>
    /// Follows the focus point (the mean position) of the fingers down. A move begins with the
    /// first ACTION_MOVE after the fingers went down and ends when the last one is lifted;
    /// FocusDelta is the focus shift since the last movement the listener took. A finger going
    /// down or up moves the focus without counting as movement.
    /// </summary>
    public class MoveGestureDetector
    {
        public interface IOnMoveGestureListener
        {
            /// <summary>
            /// Returns whether the movement was taken; if not, the next FocusDelta also holds it.
            /// </summary>
            bool OnMove(MoveGestureDetector detector);

            /// <summary>
            /// Returns whether the move should go on.
            /// </summary>
            bool OnMoveBegin(MoveGestureDetector detector);

            void OnMoveEnd(MoveGestureDetector detector);
        }

        readonly IOnMoveGestureListener listener;
        PointF previousFocus;
        int previousCount;

        public MoveGestureDetector(Context context, IOnMoveGestureListener listener)
        {
            this.listener = listener;
        }

        public bool IsInProgress { get; private set; }

        public PointF FocusDelta { get; private set; }

        public bool OnTouchEvent(MotionEvent e)
        {
            var action = e.ActionMasked;
            if (action == MotionEventActions.Down)
                ResetState();
            if (action == MotionEventActions.Up || action == MotionEventActions.Cancel)
            {
                if (IsInProgress)
                    listener.OnMoveEnd(this);
                ResetState();
                return true;
            }

            // The finger being lifted no longer counts.
            int skip = action == MotionEventActions.PointerUp ? e.ActionIndex : -1;
            float x = 0, y = 0;
            int count = 0;
            for (int i = 0; i < e.PointerCount; i++)
            {
                if (i == skip)
                    continue;
                x += e.GetX(i);
                y += e.GetY(i);
                count++;
            }
            var focus = new PointF(x / count, y / count);

            if (count != previousCount)
            {
                previousFocus = focus;
                previousCount = count;
                return true;
            }

            if (action == MotionEventActions.Move)
            {
                if (!IsInProgress)
                {
                    IsInProgress = listener.OnMoveBegin(this);
                    if (!IsInProgress)
                        return true;
                }
                FocusDelta = new PointF(focus.X - previousFocus.X, focus.Y - previousFocus.Y);
                if (listener.OnMove(this))
                    previousFocus = focus;
            }
            return true;
        }

        /// <summary>
        /// Forgets the fingers and the move in progress without telling the listener.
        /// </summary>
        public void ResetState()
        {
            IsInProgress = false;
            previousCount = 0;
            FocusDelta = PointF.Empty;
        }
    }
}
