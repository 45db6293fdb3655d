/*
 * Feeds each touch event to scale, rotate, move and standard gesture detectors, then forwards
 * their results to an IGestureListener. Scale and rotate run first. Move is fed only while neither
 * of them is in progress and is reset otherwise, so a two-finger gesture does not also pan. While
 * any of the three is active, the event is consumed; otherwise GestureDetector handles it to
 * report taps. With no listener, the callbacks do nothing and the tap callbacks return false.
 */
namespace Eldeto.Views
{
  using Android.Content;
  using Android.Util;
  using Android.Views;
  using System.Drawing;



  public class GestureView : View,
    MoveGestureDetector.IOnMoveGestureListener,
    RotateGestureDetector.IOnRotateGestureListener,
    ScaleGestureDetector.IOnScaleGestureListener,
    GestureDetector.IOnGestureListener,
    GestureDetector.IOnDoubleTapListener
  {
    private MoveGestureDetector mMoveDetector;
    private ScaleGestureDetector mScaleDetector;
    private RotateGestureDetector mRotateDetector;
    private GestureDetector mOtherGestureDetector;

    /// <summary>
    /// Null after the XML constructors until SetListener supplies one.
    /// </summary>
    private IGestureListener mListener;

    
    public bool OnMove(MoveGestureDetector detector)
    {
      if (mListener != null)
      {
        mListener.OnMove(detector.FocusDelta);
      }
      return true;
    }

    public bool OnMoveBegin(MoveGestureDetector detector)
    {
      return true;
    }

    public void OnMoveEnd(MoveGestureDetector detector)
    {

    }


    public bool OnRotate(RotateGestureDetector detector)
    {
      if (mListener != null)
      {
        mListener.OnRotate(detector.RotationDegreesDelta);
      }
      return true;
    }

    public bool OnRotateBegin(RotateGestureDetector detector)
    {
      return true;
    }

    public void OnRotateEnd(RotateGestureDetector detector)
    {

    }


    public bool OnScale(ScaleGestureDetector detector)
    {
      if (mListener != null)
      {
        // ScaleFactor is relative to the previous event; for example, 1.1 means 10% larger since
        // the last callback.
        mListener.OnScale(detector.ScaleFactor);
      }
      return true;
    }

    /// <summary>
    /// Returning true lets the scale detector go on reporting this gesture.
    /// </summary>
    public bool OnScaleBegin(ScaleGestureDetector detector)
    {
      return true;
    }

    public void OnScaleEnd(ScaleGestureDetector detector)
    {

    }


    /// <summary>
    /// Returning true on down keeps GestureDetector tracking the gesture, so later tap and
    /// double-tap events are reported.
    /// </summary>
    public bool OnDown(MotionEvent e)
    {
      return true;
    }
    public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
    {
      return false;
    }

    public void OnLongPress(MotionEvent e)
    {

    }

    public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
    {
      return false;
    }

    public void OnShowPress(MotionEvent e)
    {

    }

    /// <summary>
    /// Coordinates are local to this view. This also fires for the first tap of a double tap, so a
    /// double tap produces OnClick followed by OnDoubleClick.
    /// </summary>
    public bool OnSingleTapUp(MotionEvent e)
    {
      if (mListener != null)
      {
        mListener.OnClick(new PointF(e.GetX(), e.GetY()));
        return true;
      }
      return false;
    }

    public bool OnDoubleTap(MotionEvent e)
    {
      if (mListener != null)
      {
        mListener.OnDoubleClick();
        return true;
      }
      return false;
    }

    public bool OnDoubleTapEvent(MotionEvent e)
    {
      return false;
    }

    public bool OnSingleTapConfirmed(MotionEvent e)
    {
      return false;
    }

    public GestureView(Context context, IGestureListener listener)
      : this(context)
    {
      mListener = listener;
    }

    public GestureView(Context context)
      : base(context)
    {
      Init();
    }

    /* This constructor is used by the system if this class is defined in XML. */
    public GestureView(Context context, IAttributeSet atr)
      : base(context, atr)
    {
      Init();
    }

    /// <summary>
    /// Because this view implements IOnDoubleTapListener, GestureDetector also uses it for
    /// double-tap callbacks.
    /// </summary>
    private void Init()
    {
      mMoveDetector = new MoveGestureDetector(Context, this);
      mScaleDetector = new ScaleGestureDetector(Context, this);
      mRotateDetector = new RotateGestureDetector(Context, this);
      mOtherGestureDetector = new GestureDetector(Context, this);
    }

    public override bool OnTouchEvent(MotionEvent e)
    {
      mScaleDetector.OnTouchEvent(e);
      mRotateDetector.OnTouchEvent(e);
      // While scaling or rotating, the move detector's state is reset, so a pan resumes cleanly
      // once those gestures end.
      if (!(mRotateDetector.IsInProgress || mScaleDetector.IsInProgress))
        mMoveDetector.OnTouchEvent(e);
      else
        mMoveDetector.ResetState();
      if (mRotateDetector.IsInProgress || mScaleDetector.IsInProgress || mMoveDetector.IsInProgress) {
        return true;
      }
      // GestureDetector decides the return value only when no multi-touch detector is active.
      return mOtherGestureDetector.OnTouchEvent(e);
    }

    /// <summary>
    /// Null is rejected and the current listener is kept, so a listener cannot be cleared through
    /// this method.
    /// </summary>
    public bool SetListener(IGestureListener listener)
    {
      if (listener != null)
      {
        mListener = listener;
        return true;
      }
      return false;
    }
    
  }
}
