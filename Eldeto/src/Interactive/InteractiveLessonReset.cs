/*
 * Runs a three-step tutorial lesson about resetting the model. Step 1 waits for any rotate, scale
 * or move notification, step 2 then waits for a reset notification, and step 3 is the last one and
 * marks the lesson learnt. Each handler checks both Learnable and the exact step it belongs to, so
 * events that arrive out of order are ignored and cannot skip a step. All four subscriptions are
 * made in Initialization and removed in CloseInteractiveLesson.
 */
using System;
using Android.Content;

using NotificationCenter;
using Eldeto.AppNotifications;

namespace Eldeto.Interactive {
	public class InteractiveLessonReset : AbsInteractiveLesson
	{
		public const string LessonIdentifier = "Reset lesson";

		Context mContext;

		public override string Identifier {
			get { return LessonIdentifier; }
		}

		protected override void Initialization()
		{
			StepsNumber = 3;
			CurrentStep = 0;
			NotificationCenterManager.Instance.AddObserver (OnRotateModelNotification, RotateModelNotification.Name);
			NotificationCenterManager.Instance.AddObserver(OnScaleModelNotification, ScaleModelNotification.Name);
			NotificationCenterManager.Instance.AddObserver(OnMoveModelNotification, MoveModelNotification.Name);
			NotificationCenterManager.Instance.AddObserver(OnResetModel, OnResetModelNotification.Name);

			NextStep ();
		}

		protected override void NextStep()
		{
			++CurrentStep;
			switch (CurrentStep) {
			case 1:
				Title = mContext.GetString(Resource.String.tutorial_reset_title1);
				Description = mContext.GetString(Resource.String.tutorial_reset_description1);
				ImageID = Resource.Drawable.tutorial_reset_icon;
				break;
			// Step 2 sets no ImageID, so the reset icon from step 1 stays shown.
			case 2:
				Title = mContext.GetString(Resource.String.tutorial_reset_title2);
				Description = mContext.GetString(Resource.String.tutorial_reset_description2);
				break;
			case 3:
				Title = mContext.GetString(Resource.String.tutorial_reset_title3);
				Description = mContext.GetString(Resource.String.tutorial_reset_description3);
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
			NotificationCenterManager.Instance.RemoveObserver (OnScaleModelNotification, ScaleModelNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnMoveModelNotification, MoveModelNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnResetModel, OnResetModelNotification.Name);
		}

		public InteractiveLessonReset (Context context)
		{
			mContext = context;
			Initialization ();
		}

		private void OnRotateModelNotification(Notification notification)
		{
			// Only the first manipulation counts. Further rotations during step 2 leave the lesson
			// waiting for a reset.
			if (!Learnable && CurrentStep == 1) {
				NextStep ();
			}
		}

		private void OnMoveModelNotification(Notification notification)
		{
			if (!Learnable && CurrentStep == 1) {
				NextStep ();
			}
		}

		private void OnScaleModelNotification(Notification notification)
		{
			if (!Learnable && CurrentStep == 1) {
				NextStep ();
			}
		}
		
		private void OnResetModel(Notification notification)
		{
			// A reset during step 1 is ignored, so the user must manipulate the model before a
			// reset is accepted. Unlike the other lessons, a reset here never restarts the lesson.
			if (!Learnable && CurrentStep == 2) {
				NextStep ();
			}
		}
	}
}
