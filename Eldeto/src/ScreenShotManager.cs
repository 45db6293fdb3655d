using System;
using System.IO;
using Android.App;
using Android.Graphics;
using Android.Widget;
using Eldeto.Utils;

namespace Eldeto
{
	/// <summary>
	/// Saves the AR screenshots into the pictures folder and shows the last one in a dialog.
	/// </summary>
	public class ScreenShotManager
	{
		private ARActivity activity;

		private Dialog dialog;

		public ScreenShotManager (ARActivity activity)
		{
			this.activity = activity;
		}

		public bool IsShowing ()
		{
			return dialog != null && dialog.IsShowing;
		}

		/// <summary>
		/// Saves the picture as a JPEG named after the product and the time, e.g.
		/// "Sofa_20240131_154502.jpg", tells the gallery about it and shows it.
		/// </summary>
		public void SetScreenShot (string productName, Bitmap screenshot)
		{
			string name = productName;
			foreach (char c in System.IO.Path.GetInvalidFileNameChars ()) {
				name = name.Replace (c, '_');
			}
			string path = System.IO.Path.Combine (FolderManager.GetInstance ().GetScreenShotFolderPath (),
				string.Format ("{0}_{1:yyyyMMdd_HHmmss}.jpg", name, DateTime.Now));
			using (FileStream stream = File.Create (path)) {
				screenshot.Compress (Bitmap.CompressFormat.Jpeg, 90, stream);
			}
			FolderManager.GetInstance ().NotificationGallary (path);
			Toast.MakeText (activity, activity.GetString (Resource.String.ARToastSavedScreenshot, path), ToastLength.Long).Show ();

			dialog = new Dialog (activity);
			dialog.SetContentView (Resource.Layout.ar_show_screenshot);
			dialog.SetTitle (productName);
			dialog.FindViewById<ImageView> (Resource.Id.ivARScreenShot).SetImageBitmap (screenshot);
			dialog.FindViewById<Button> (Resource.Id.btARScreenClose).Click += (sender, args) => dialog.Dismiss ();
			dialog.Show ();
		}
	}
}
