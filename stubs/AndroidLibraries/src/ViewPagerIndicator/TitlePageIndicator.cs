// Stand-in for ViewPagerIndicator's com.viewpagerindicator.TitlePageIndicator (Xamarin binding
// ViewPagerIndicator.TitlePageIndicator): the strip of page titles above a ViewPager, which
// follows the pager's page changes and passes them on. The app subclasses it
// (Eldeto.Views.ProductsPageIndicator).
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace ViewPagerIndicator
{
    public class TitlePageIndicator : View, ViewPager.IOnPageChangeListener
    {
        ViewPager.IOnPageChangeListener listener;

        public TitlePageIndicator(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// Follows the pager: the indicator becomes its page change listener.
        /// </summary>
        public void SetViewPager(ViewPager view)
        {
            view.SetOnPageChangeListener(this);
        }

        /// <summary>
        /// The listener that gets the pager's page changes after the indicator.
        /// </summary>
        public void SetOnPageChangeListener(ViewPager.IOnPageChangeListener pageChangeListener)
        {
            listener = pageChangeListener;
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            if (listener != null)
                listener.OnPageScrolled(position, positionOffset, positionOffsetPixels);
        }

        public void OnPageSelected(int position)
        {
            Invalidate();
            if (listener != null)
                listener.OnPageSelected(position);
        }

        public void OnPageScrollStateChanged(int state)
        {
            if (listener != null)
                listener.OnPageScrollStateChanged(state);
        }
    }
}
