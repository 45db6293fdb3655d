/*
 * Controls a loading overlay that is already part of the activity's layout. Showing it starts a
 * rotating animation on the indicator and brings the overlay to the front. Hiding it fades the
 * overlay out with a preloaded animation, and that animation's end event calls SetDefaultSetting
 * to restore the gone, default-text state. IsShow records whether the overlay was last shown or
 * hidden.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Android.Graphics;
using Android.Views.Animations;
using Android.App;

namespace Eldeto.Content
{	
	public class DownloadingViewManager: Java.Lang.Object
	{
		private ImageView loadingImage;
		private TextView textView;
		private RelativeLayout loadView;
		private Context context;
		/// <summary>
		/// Loaded once and reused by every HideLoadingView call. Its AnimationEnd handler finishes
		/// the hide by resetting the overlay.
		/// </summary>
		private Animation hide;
		public bool IsShow{ get; set;}

		public enum DownloadingViewManagerStyle{
			Black,
			White
		}

		public DownloadingViewManager (Activity activity)
		{
			context = activity;
			IsShow = false;
			hide = AnimationUtils.LoadAnimation (activity, Resource.Animation.alpha_hide_animaton);
			// Without this subscription the fade would run, but the overlay would not be set to
			// Gone or have its text reset afterwards.
			hide.AnimationEnd += OnEndHide;
			EventHandler autoCloseHandler = (sender, e) => { };

			int resID = Resource.Id.loadView;
			// This lookup goes through the activity, so the activity's content view must already
			// contain loadView when this constructor runs.
			loadView = activity.FindViewById<RelativeLayout> (resID);
			// The empty handler still makes the overlay clickable, so touches on it are consumed
			// instead of reaching the views underneath.
			loadView.Click += autoCloseHandler;

			loadingImage = loadView.FindViewById<ImageView> (Resource.Id.loadingView);
			textView = loadView.FindViewById<TextView> (Resource.Id.textLoader);

		}
	    
		/// <summary>
		/// The Black style sets a black background, indicator image level 1 and white text. White
		/// keeps whatever the layout defines.
		/// </summary>
		public DownloadingViewManager(Activity activity, DownloadingViewManagerStyle style):this(activity) {
			if (style == DownloadingViewManagerStyle.Black) {
				loadView.SetBackgroundColor (Color.Black);
				loadingImage.SetImageLevel (1);
				textView.SetTextColor (Color.White);
			}
		}

		public void SetAnimationDuration(int value){
			hide.Duration = value;
		}
		public void ShowLoadindView(){
			IsShow = true;
			loadingImage.StartAnimation (AnimationUtils.LoadAnimation (context, Resource.Animation.rotate_animation));
			loadView.Visibility = ViewStates.Visible;
			loadView.BringToFront ();
		}
		/// <summary>
		/// An indicator or text hidden here stays hidden until SetDefaultSetting makes it visible
		/// again.
		/// </summary>
		public void ShowLoadindView(bool mWithText, bool mWithIndicator){
			IsShow = true;
			if (mWithIndicator) {
				loadingImage.StartAnimation (AnimationUtils.LoadAnimation (context, Resource.Animation.rotate_animation));
			} else {
				loadingImage.Visibility = ViewStates.Invisible;
			}
			if (!mWithText) {
				HideText ();
			} 
			loadView.BringToFront ();
		}
		/// <summary>
		/// Text and indicator disappear at once, then the whole overlay fades, and OnEndHide
		/// completes the reset.
		/// </summary>
		public void HideLoadingView(){
			IsShow = false;
			HideText ();
			loadingImage.Visibility = ViewStates.Gone;
			loadingImage.ClearAnimation ();
			loadView.StartAnimation (hide);
		}
		/// <summary>
		/// Skips the fade and resets immediately.
		/// </summary>
		public void HideWithoutAnimation() {
			IsShow = false;
			SetDefaultSetting ();
		}
		private  void OnEndHide(object sender, System.EventArgs args){
				SetDefaultSetting ();
		}
		public void SetDescText(int resId){
			textView.Text = context.Resources.GetString (resId);
		}
		public void SetDescText(string text){
			textView.Text = text;
		}
		/// <summary>
		/// Returns the overlay to its initial state: gone, default description, indicator and text
		/// visible. The next show starts from these defaults.
		/// </summary>
		public void SetDefaultSetting() {
			loadView.Visibility = ViewStates.Gone;
			loadView.ClearAnimation ();
			textView.SetText (Resource.String.loadingDescription);
			loadingImage.Visibility = ViewStates.Visible;
			ShowText ();
		}
		public void HideText(){
			textView.Visibility = ViewStates.Gone;
		}
		public void ShowText(){
			textView.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Detaches the overlay from its parent and disposes this object, so the manager must not
		/// be used afterwards.
		/// </summary>
		public void Destroy() {
			(loadView.Parent as ViewGroup).RemoveView (loadView);
			base.Dispose ();
		}
	}
}
