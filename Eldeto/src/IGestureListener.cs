/*
 * Receives rotation, movement, scaling and tap results decoded from touch gestures.
 */
namespace Eldeto
{
  using System.Drawing;


  public interface IGestureListener
  {
    
    void OnRotate(float degree);
    void OnMove(PointF delta);
    void OnScale(float factor);

    void OnClick(PointF point);
    void OnDoubleClick();
  }

}
