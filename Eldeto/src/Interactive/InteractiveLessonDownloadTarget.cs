/*
 * Runs a two-step tutorial lesson that moves on when a target download finishes. The constructor
 * stores the Android context and calls Initialization. Initialization subscribes
 * OnTargetDownloaded to the notification center and shows step 1. The first
 * TargetDownloadedNotification then shows step 2, the last one, which marks the lesson learnt.
 * CloseInteractiveLesson removes the subscription.
 */
using System;
using Android.Content;

using NotificationCenter;
using Eldeto.AppNotifications;
using Eldeto.Interactive;

namespace Eldeto.Interactive {
	public class InteractiveLessonDownloadTarget : AbsInteractiveLesson
	{
		public const string LessonIdentifier = "Download target lesson";

		Context mContext;

		public override string Identifier {
			get { return LessonIdentifier; }
		}

		protected override void Initialization()
		{
			StepsNumber = 2;
			CurrentStep = 0;
			NotificationCenterManager.Instance.AddObserver (OnTargetDownloaded, TargetDownloadedNotification.Name);
			
			NextStep ();
		}

		/// <summary>
		/// Each call goes one step forward and loads that step's title, description and image from
		/// resources. When CurrentStep reaches StepsNumber it calls OnLearnt and sets Learnable,
		/// after which the handler stops advancing.
		/// </summary>
		protected override void NextStep()
		{
			++CurrentStep;
			switch (CurrentStep) {
			case 1:
				Title = mContext.GetString(Resource.String.tutorial_download_target_title1);
				Description = mContext.GetString(Resource.String.tutorial_download_target_description1);
				ImageID = Resource.Drawable.tutorial_download_target_icon1;
				break;
			case 2:
				Title = mContext.GetString(Resource.String.tutorial_download_target_title2);
				Description = mContext.GetString(Resource.String.tutorial_download_target_description2);
				ImageID = Resource.Drawable.tutorial_ready_icon;
				break;
			}
			
			OnChangeState (this, new EventArgs ());
			if (CurrentStep == StepsNumber) {
				OnLearnt (this, new EventArgs ());
				Learnable = true;
			}
		}

		public override void CloseInteractiveLesson()
		{
			NotificationCenterManager.Instance.RemoveObserver (OnTargetDownloaded, TargetDownloadedNotification.Name);
		}

		public InteractiveLessonDownloadTarget (Context context)
		{
			mContext = context;
			Initialization ();
		}

		private void OnTargetDownloaded(Notification notification)
		{
			if (!Learnable) {
				NextStep ();
			}
		}
	}
}
