/*
 * Extends a sliding drawer to rotate an open/close arrow, dim the screen behind the open drawer in
 * landscape, and place the handle itself. OnFinishInflate caches child views, animations and
 * display metrics and hooks the open and close events. OnConfigurationChanged refreshes the
 * metrics and the dim view after rotation. OnLayout then puts the handle at the top when open or
 * at the bottom when closed, spanning the full display width.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Runtime;
using Eldeto;

namespace Eldeto.Views
{
	public class ARSlidingDrawer : SlidingDrawer
	{

		private ImageView ivOpenClose;
		//определяет размер экрана
		private DisplayMetrics metrics;
	
		private View handle;
		private View content;
		private bool first=true;
		private TextView darkView;
		private Animation rotateUp;
		private Animation rotateDown;
		

		public ARSlidingDrawer (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
		}


		public ARSlidingDrawer (Context context, IAttributeSet attrs) :base (context, attrs, 0)
		{
		}


		protected override void OnFinishInflate ()
		{
			base.OnFinishInflate ();

			this.ivOpenClose = this.GetHandle ().FindViewById<ImageView> (Resource.Id.ivOpenClosePanel);
			this.handle = this.GetHandle ();
			this.content = this.Content;

			base.DrawerOpen += new EventHandler (Opened);
			base.DrawerClose += new EventHandler (Closed);
			this.metrics = Resources.DisplayMetrics;

			this.darkView = base.FindViewById<TextView> (Resource.Id.viewDarkScreen);
			rotateDown = AnimationUtils.LoadAnimation (base.Context, Resource.Animation.rotate_down);
			rotateUp = AnimationUtils.LoadAnimation (base.Context, Resource.Animation.rotate_up);
	
		}

		private void Opened (object sender, EventArgs args)
		{
			if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape) {
				this.darkView.Visibility = ViewStates.Visible;
			}
			// Clearing first stops a rotation still running from the previous toggle before the
			// new one starts.
			ivOpenClose.ClearAnimation ();
			this.ivOpenClose.StartAnimation (this.rotateUp);
		}


		private void Closed (object sender, EventArgs args)
		{
			if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape) {
				this.darkView.Visibility = ViewStates.Invisible;
			}
			ivOpenClose.ClearAnimation ();
			this.ivOpenClose.StartAnimation (this.rotateDown);
		}


		protected override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
			// Metrics are refreshed so OnLayout uses the new display width after rotation.
			this.metrics = Resources.DisplayMetrics;
			// Dimming is used only in landscape: portrait hides the dim view entirely, and
			// landscape shows it only while the drawer is open.
			if (newConfig.Orientation != Android.Content.Res.Orientation.Landscape) {
				this.darkView.Visibility = ViewStates.Gone;
			} else if (this.IsOpened) {
				this.darkView.Visibility = ViewStates.Visible;
			} else {
				this.darkView.Visibility = ViewStates.Invisible;
			}
			base.OnConfigurationChanged (newConfig);
		}

	
		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			base.OnLayout (changed, l, t, r, b);

			int height = b - t;

			int start = 0;
			int end = this.metrics.WidthPixels;
			int hHandle = this.handle.Height;
			int padding = 0;
			// The separator is sized once, to the handle's height, the first time layout finds a
			// measured handle.
			if (first && handle.Height > 0) {
				this.handle.FindViewById(Resource.Id.sep).LayoutParameters.Height=this.handle.Height;
				first=false;
			}
			int end2;
			// Example: in a view 800 pixels tall with a 60-pixel handle, a closed drawer places
			// the handle from 740 to 800 and an open one from 0 to 60.
			if (this.IsOpened) {
				end2 = 0;
			} else {
				end2 = height - hHandle - padding;
			}
			
			this.handle.Layout (start, end2, end, end2 + hHandle);
		}
	}
}
