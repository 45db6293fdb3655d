/*
 * Runs a two-step tutorial lesson that completes once the model has been rotated by a total of
 * requiredRotateValue. Each rotate notification adds the size of its value to currentRotateValue.
 * Reaching the threshold shows the final step and marks the lesson learnt. A reset notification
 * before then goes back to step 1 and clears the total. Subscriptions are added in Initialization
 * and removed in CloseInteractiveLesson.
 */
using System;
using Android.Content;

using NotificationCenter;
using Eldeto.AppNotifications;

namespace Eldeto.Interactive {
	public class InteractiveLessonRotate : AbsInteractiveLesson
	{
		public const string LessonIdentifier = "Rotate lesson";

		Context mContext;

		float requiredRotateValue;
		float currentRotateValue;

		public override string Identifier {
			get { return LessonIdentifier; }
		}

		protected override void Initialization()
		{
			requiredRotateValue = 30;
			StepsNumber = 2;
			CurrentStep = 0;
			NotificationCenterManager.Instance.AddObserver (OnRotateModelNotification, RotateModelNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnResetModel, OnResetModelNotification.Name);

			NextStep ();
		}

		protected override void NextStep()
		{
			++CurrentStep;
			switch (CurrentStep) {
			case 1:
				Title = mContext.GetString (Resource.String.tutorial_rotate_title1);
				Description = mContext.GetString (Resource.String.tutorial_rotate_description1);
				ImageID = Resource.Drawable.tutorial_rotate_icon;
				currentRotateValue = 0;
				break;
			case 2:
				Title = mContext.GetString (Resource.String.tutorial_rotate_title2);
				Description = mContext.GetString (Resource.String.tutorial_rotate_description2);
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
			NotificationCenterManager.Instance.RemoveObserver (OnRotateModelNotification, RotateModelNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnResetModel, OnResetModelNotification.Name);
		}

		public InteractiveLessonRotate (Context context)
		{
			mContext = context;
			Initialization ();
		}

		private void OnRotateModelNotification(Notification notification)
		{
			if (!Learnable) {
				RotateModelNotification n = (RotateModelNotification)notification.Message;
				// Magnitudes are summed, so turning back still counts: 20 then -15 gives 35, which
				// passes 30 and advances.
				currentRotateValue += Math.Abs(n.Value);

				if (currentRotateValue >= requiredRotateValue) {
					NextStep ();
				}
			}
		}

		private void OnResetModel(Notification notification)
		{
			if (!Learnable) {
				// Setting CurrentStep to zero makes the next NextStep land on step 1 again, and
				// that case resets the rotation total.
				CurrentStep = 0;
				NextStep ();
			}
		}
	}
}
