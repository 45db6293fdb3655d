/*
 * Runs a two-step tutorial lesson that completes when the user selects a screenshot. Construction
 * stores the context and calls Initialization, which subscribes OnClickScreenshot to
 * OnSelectScreenshotNotification and shows step 1. The next such notification shows step 2 and
 * marks the lesson learnt. CloseInteractiveLesson drops the subscription.
 */
using System;
using Android.Content;

using NotificationCenter;
using Eldeto.AppNotifications;

namespace Eldeto.Interactive {
	public class InteractiveLessonMakeScreen : AbsInteractiveLesson
	{
		public const string LessonIdentifier = "Make screenshot lesson";

		Context mContext;

		public override string Identifier {
			get { return LessonIdentifier; }
		}

		protected override void Initialization()
		{
			StepsNumber = 2;
			CurrentStep = 0;
			NotificationCenterManager.Instance.AddObserver (OnClickScreenshot, OnSelectScreenshotNotification.Name);
			
			NextStep ();
		}

		protected override void NextStep()
		{
			++CurrentStep;
			switch (CurrentStep) {
			case 1:
				Title = mContext.GetString(Resource.String.tutorial_screenshot_title1);
				Description = mContext.GetString(Resource.String.tutorial_screenshot_description1);
				ImageID = Resource.Drawable.tutorial_screenshot_icon1;
				break;
			case 2:
				Title = mContext.GetString(Resource.String.tutorial_screenshot_title2);
				Description = mContext.GetString(Resource.String.tutorial_screenshot_description2);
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
			NotificationCenterManager.Instance.RemoveObserver (OnClickScreenshot, OnSelectScreenshotNotification.Name);
		}

		public InteractiveLessonMakeScreen (Context context)
		{
			// The context must be set before Initialization, because its first NextStep call reads
			// the step strings through mContext.
			mContext = context;
			Initialization ();
		}

		private void OnClickScreenshot(Notification notification)
		{
			// Once Learnable is set, later selections are ignored, so CurrentStep never goes past
			// StepsNumber.
			if (!Learnable) {
				NextStep ();
			}
		}
	}
}
