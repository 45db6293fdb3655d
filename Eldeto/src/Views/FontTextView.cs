/*
 * A TextView that replaces its typeface with the font from the asset "GothaProBla.otf" in each
 * constructor, so the font applies whether the view is inflated or created in code.
 */
using System;
using Android.Widget;
using Android.Content;
using Android.OS.Storage;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Java.Lang;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;

namespace Eldeto.Views
{
	public class FontTextView : TextView
	{
		public FontTextView(Context context) : 
			base(context) 
		{
			SetFont ();
		}

		public FontTextView(Context context, IAttributeSet attrs ) : 
			base(context, attrs) 
		{
			SetFont ();
		}

		public FontTextView(Context context, IAttributeSet attrs, int defStyle) : 
			base(context, attrs, defStyle)
		{
			SetFont ();
		}

		public FontTextView(IntPtr javaReference, JniHandleOwnership transfer) : 
			base(javaReference, transfer) 
		{
			SetFont ();
		}

		/// <summary>
		/// Loads the typeface from the assets again for every instance. The font file must be
		/// present in the app's assets.
		/// </summary>
		void SetFont ()
		{
			Typeface font1;
			font1 = Typeface.CreateFromAsset(Resources.Assets, "GothaProBla.otf"); 
			Typeface = font1; 
		}
	}
}
