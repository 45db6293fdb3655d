/*
 * Declares the C# binding of a Java interface that extends ViewPager's page-change listener. Each
 * Register attribute gives the Java method name, its JNI signature and the invoker handler that
 * forwards calls to a Java-side instance.
 */
using System;
using Android.Runtime;
using Android.Support.V4.View;

namespace ViewPagerIndicator
{
	[Register ("com/viewpagerindicator/PageIndicator", "", "ViewPagerIndicator.IPageIndicatorInvoker")]
	public interface IPageIndicator : ViewPager.IOnPageChangeListener, IJavaObject, IDisposable
	{
		[Register ("notifyDataSetChanged", "()V", "GetNotifyDataSetChangedHandler:ViewPagerIndicator.IPageIndicatorInvoker, ViewPagerIndicator")]
		void NotifyDataSetChanged ();

		[Register ("setCurrentItem", "(I)V", "GetSetCurrentItem_IHandler:ViewPagerIndicator.IPageIndicatorInvoker, ViewPagerIndicator")]
		void SetCurrentItem (int p0);

		/// <summary>
		/// The parameter type is written as a JNI descriptor, where $ marks OnPageChangeListener as
		/// nested inside ViewPager.
		/// </summary>
		[Register ("setOnPageChangeListener", "(Landroid/support/v4/view/ViewPager$OnPageChangeListener;)V", "GetSetOnPageChangeListener_Landroid_support_v4_view_ViewPager_OnPageChangeListener_Handler:ViewPagerIndicator.IPageIndicatorInvoker, ViewPagerIndicator")]
		void SetOnPageChangeListener (Android.Support.V4.View.ViewPager.IOnPageChangeListener p0);

		[Register ("setViewPager", "(Landroid/support/v4/view/ViewPager;)V", "GetSetViewPager_Landroid_support_v4_view_ViewPager_Handler:ViewPagerIndicator.IPageIndicatorInvoker, ViewPagerIndicator")]
		void SetViewPager (Android.Support.V4.View.ViewPager p0);

		[Register ("setViewPager", "(Landroid/support/v4/view/ViewPager;I)V", "GetSetViewPager_Landroid_support_v4_view_ViewPager_IHandler:ViewPagerIndicator.IPageIndicatorInvoker, ViewPagerIndicator")]
		void SetViewPager (Android.Support.V4.View.ViewPager p0, int p1);
	}
}
