/*
 * A TitlePageIndicator subclass with only the XML inflation constructor and no added behaviour.
 */
namespace Eldeto.Views
{
  using Android.Content;
  using Android.Util;
  using ViewPagerIndicator;

  public class ProductsPageIndicator : TitlePageIndicator
  {
    public ProductsPageIndicator(Context context, IAttributeSet attr)
      : base(context, attr)
    {

    }
  }
}
