/*
 * Feeds synthesised MotionEvents to MoveGestureDetector and RotateGestureDetector, with the test
 * class itself as the listener. The OnMove and OnRotate callbacks add each reported delta into
 * moved and turned. After a gesture, those totals can be compared with the path the touches took.
 * Touch turns a flat list of x, y pairs into an event with one pointer per pair.
 */
using System.Drawing;
using Android.Views;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GestureDetectorLibrary's move and rotate detectors on synthesised touches.
    /// </summary>
    public class GestureTests : MoveGestureDetector.IOnMoveGestureListener, RotateGestureDetector.IOnRotateGestureListener
    {
        /// <summary>
        /// Both totals start at zero, and xUnit makes a new instance for each test.
        /// </summary>
        PointF moved = PointF.Empty;
        float turned;

        bool MoveGestureDetector.IOnMoveGestureListener.OnMove(MoveGestureDetector detector)
        {
            // The per-step deltas add up: (10, 5) and then (20, 15) give (30, 20).
            moved = new PointF(moved.X + detector.FocusDelta.X, moved.Y + detector.FocusDelta.Y);
            return true;
        }

        bool MoveGestureDetector.IOnMoveGestureListener.OnMoveBegin(MoveGestureDetector detector) { return true; }
        void MoveGestureDetector.IOnMoveGestureListener.OnMoveEnd(MoveGestureDetector detector) { }

        bool RotateGestureDetector.IOnRotateGestureListener.OnRotate(RotateGestureDetector detector)
        {
            turned += detector.RotationDegreesDelta;
            return true;
        }

        bool RotateGestureDetector.IOnRotateGestureListener.OnRotateBegin(RotateGestureDetector detector) { return true; }
        void RotateGestureDetector.IOnRotateGestureListener.OnRotateEnd(RotateGestureDetector detector) { }

        static MotionEvent Touch(MotionEventActions action, params float[] xy)
        {
            // Pairs are read in order, so an odd trailing value is dropped.
            var xs = new float[xy.Length / 2];
            var ys = new float[xy.Length / 2];
            for (int i = 0; i < xs.Length; i++)
            {
                xs[i] = xy[2 * i];
                ys[i] = xy[2 * i + 1];
            }
            return new MotionEvent(action, xs, ys);
        }

        [Fact]
        public void OneFingerDragGivesItsDelta()
        {
            var detector = new MoveGestureDetector(null, this);
            detector.OnTouchEvent(Touch(MotionEventActions.Down, 100, 100));
            // A touch down alone starts no move; the first Move does.
            Assert.False(detector.IsInProgress);
            detector.OnTouchEvent(Touch(MotionEventActions.Move, 110, 105));
            Assert.True(detector.IsInProgress);
            detector.OnTouchEvent(Touch(MotionEventActions.Move, 130, 120));
            detector.OnTouchEvent(Touch(MotionEventActions.Up, 130, 120));
            Assert.False(detector.IsInProgress);
            // The total equals the last point minus the touch-down point.
            Assert.Equal(new PointF(30, 20), moved);
        }

        [Fact]
        public void TwoFingerTurnOfThirtyDegreesGivesThirty()
        {
            var detector = new RotateGestureDetector(null, this);
            detector.OnTouchEvent(Touch(MotionEventActions.Down, 200, 200));
            // Bits 8 and up of the action carry the pointer index, so 1 << 8 marks the second
            // finger going down.
            detector.OnTouchEvent(Touch(MotionEventActions.PointerDown | (MotionEventActions)(1 << 8), 200, 200, 300, 200));
            Assert.True(detector.IsInProgress);
            // The second finger goes round the first in steps of 10 degrees.
            for (int degrees = 10; degrees <= 30; degrees += 10)
            {
                double angle = degrees * System.Math.PI / 180;
                // The second finger moves on a circle of radius 100 around the first, at 10, 20
                // and 30 degrees.
                detector.OnTouchEvent(Touch(MotionEventActions.Move, 200, 200, 200 + 100 * (float)System.Math.Cos(angle), 200 + 100 * (float)System.Math.Sin(angle)));
            }
            // The second finger lifts at about 30 degrees: 200 + 100·cos 30° ≈ 286.6 and 200 +
            // 100·sin 30° = 250.
            detector.OnTouchEvent(Touch(MotionEventActions.PointerUp | (MotionEventActions)(1 << 8), 200, 200, 286.6f, 250));
            Assert.False(detector.IsInProgress);
            // Summed rotation deltas must give 30, to one decimal place.
            Assert.Equal(30, turned, 1);
        }
    }
}
