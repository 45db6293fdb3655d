/*
 * Runs a two-step tutorial lesson that completes when the model has been scaled up or down by
 * about 30 percent. Scale notifications carry factors that are multiplied into currentScaleValue,
 * which starts at 1. Leaving the band from 0.7 to 1.3 shows the final step and marks the lesson
 * learnt. A reset notification before then restarts at step 1 with the product back at 1.
 */
using System;
using Android.Content;

using NotificationCenter;
using Eldeto.AppNotifications;

namespace Eldeto.Interactive {
	public class InteractiveLessonScale : AbsInteractiveLesson
	{
		public const string LessonIdentifier = "Scale lesson";

		Context mContext;

		float currentScaleValue;

		public override string Identifier {
			get { return LessonIdentifier; }
		}

		protected override void Initialization()
		{
			StepsNumber = 2;
			CurrentStep = 0;
			NotificationCenterManager.Instance.AddObserver (OnScaleModelNotification, ScaleModelNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnResetModel, OnResetModelNotification.Name);

			NextStep ();
		}

		protected override void NextStep()
		{
			++CurrentStep;
			switch (CurrentStep) {
			case 1:
				Title = mContext.GetString (Resource.String.tutorial_scale_title1);
				Description = mContext.GetString (Resource.String.tutorial_scale_description1);
				ImageID = Resource.Drawable.tutorial_scale_icon;
				currentScaleValue = 1f;
				break;
			case 2:
				Title = mContext.GetString (Resource.String.tutorial_scale_title2);
				Description = mContext.GetString (Resource.String.tutorial_scale_description2);
				ImageID = Resource.Drawable.tutorial_ready_icon;
				break;
			}

			OnChangeState (this, new EventArgs ());
			if (CurrentStep == StepsNumber) {
				OnLearnt (this, new EventArgs ());
				Learnable = true;
			}
		}

		public override void CloseInteractiveLesson ()
		{
			NotificationCenterManager.Instance.RemoveObserver (OnScaleModelNotification, ScaleModelNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnResetModel, OnResetModelNotification.Name);
		}

		public InteractiveLessonScale (Context context)
		{
			mContext = context;
			Initialization ();
		}

		private void OnScaleModelNotification(Notification notification)
		{
			if (!Learnable) {
				ScaleModelNotification n = (ScaleModelNotification)notification.Message;
				// Factors compound: 1.2 then 1.1 gives 1.32 and advances, while 0.8 then 0.9 gives
				// 0.72 and does not. A factor of 0 sets the product to 0, which counts as
				// shrinking.
				currentScaleValue *= n.Value;

				if (currentScaleValue >= 1.3f || currentScaleValue <= 0.7f) {
					NextStep ();
				}
			}
		}
		
		private void OnResetModel(Notification notification)
		{
			if (!Learnable) {
				// Setting CurrentStep to zero makes NextStep enter step 1 again, which puts the
				// product back at 1.
				CurrentStep = 0;
				NextStep ();
			}
		}
	}
}
