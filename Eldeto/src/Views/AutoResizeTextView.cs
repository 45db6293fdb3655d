/*
 * Declares a callback type reporting whether text ended up ellipsized.
 */
namespace Eldeto.Views
{
  using Android.Content;
  using Android.Graphics;
  using Android.Text;
  using Android.Util;
  using Android.Widget;

  public delegate void EllipsizeEvent(bool ellipsized);
}
