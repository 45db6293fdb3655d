/*
 * Declares the C# binding of a Java interface. Each member maps through its Register attribute to
 * a Java method name and a JNI signature.
 */
using System;
using Android.Runtime;

namespace ViewPagerIndicator
{
	[Register ("com/viewpagerindicator/IconPagerAdapter", "", "ViewPagerIndicator.IIconPagerAdapterInvoker")]
	public interface IIconPagerAdapter : IJavaObject, IDisposable
	{
		int Count {
			[Register ("getCount", "()I", "GetGetCountHandler:ViewPagerIndicator.IIconPagerAdapterInvoker, ViewPagerIndicator")]
			get;
		}

		[Register ("getIconResId", "(I)I", "GetGetIconResId_IHandler:ViewPagerIndicator.IIconPagerAdapterInvoker, ViewPagerIndicator")]
		int GetIconResId (int p0);
	}
}
