/*
 * A SlidingMenu subclass that adds no behaviour and only forwards each base constructor.
 */
using System;
using Android.Util;
using Android.Content;
using Android.App;
using Com.Slidingmenu.Lib;

namespace Eldeto.Views
{
    public class CustomSlidingMenu : SlidingMenu
    {
        public CustomSlidingMenu(Context p0, IAttributeSet p1, int p2)
            : base(p0, p1, p2)
        {
        }

        public CustomSlidingMenu(Context p0, IAttributeSet p1)
            : base(p0, p1)
        {

        }

        /// <summary>
        /// Xamarin.Android calls this constructor when it wraps an existing Java instance in a
        /// managed object.
        /// </summary>
        protected CustomSlidingMenu(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {

        }

        public CustomSlidingMenu(Activity p0, int p1)
            : base(p0, p1)
        {

        }

        public CustomSlidingMenu(Context p0)
            : base(p0)
        {

        }
    }
}
