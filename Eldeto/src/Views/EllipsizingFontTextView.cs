/*
 * Extends EllipsizingTextView so every constructor, including the handle-based one the Android
 * runtime uses to wrap an existing Java object, loads a font from the app's assets and limits the
 * view to one line; the one-line limit is reapplied and a layout requested after each
 * configuration change.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Content.Res;
using Android.Graphics;

namespace Eldeto.Views
{
	/// <summary>
	/// Ellipsizing font text view.
	/// </summary>
	public class EllipsizingFontTextView : EllipsizingTextView
	{
		public EllipsizingFontTextView (Context context) : base (context)
		{
			SetFont ();
		}

		public EllipsizingFontTextView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			SetFont ();
		}

		public EllipsizingFontTextView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			SetFont ();
		}

		public EllipsizingFontTextView (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			SetFont ();
		}

		private void SetFont ()
		{
			// A new Typeface is created from assets for every instance.
			Typeface font = Typeface.CreateFromAsset (Resources.Assets, "GothaProBla.otf");
			this.Typeface = font;
			SetMaxLines (1);
		}

		protected override void OnConfigurationChanged(Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);
			SetMaxLines (1);
			this.RequestLayout ();
		}
	}
}
