/*
 * Runs a two-step tutorial lesson that completes once the model has been dragged far enough. Move
 * notifications are added per axis into a running offset, which is checked against
 * requiredMoveValue. Reaching it shows the final step and marks the lesson learnt. A model reset
 * notification restarts the lesson at step 1, which zeroes the offset. Both subscriptions are made
 * in Initialization and removed in CloseInteractiveLesson.
 */
using System;
using Android.Content;

using NotificationCenter;
using Eldeto.AppNotifications;

namespace Eldeto.Interactive {
	public class InteractiveLessonMove : AbsInteractiveLesson
	{
		public const string LessonIdentifier = "Move lesson";

		Context mContext;

		float requiredMoveValue;
		float currentMoveXValue, currentMoveYValue;

		public override string Identifier {
			get { return LessonIdentifier; }
		}

		protected override void Initialization()
		{
			requiredMoveValue = 70;
			StepsNumber = 2;
			CurrentStep = 0;
			NotificationCenterManager.Instance.AddObserver (OnMoveModelNotification, MoveModelNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnResetModel, OnResetModelNotification.Name);

			NextStep ();
		}

		protected override void NextStep()
		{
			++CurrentStep;
			switch (CurrentStep) {
			case 1:
				Title = mContext.GetString (Resource.String.tutorial_move_title1);
				Description = mContext.GetString (Resource.String.tutorial_move_description1);
				ImageID = Resource.Drawable.tutorial_move_icon;
				// Entering step 1, including after a reset, clears the offset built up so far.
				currentMoveXValue = 0;
				currentMoveYValue = 0;
				break;
			case 2:
				Title = mContext.GetString (Resource.String.tutorial_move_title2);
				Description = mContext.GetString (Resource.String.tutorial_move_description2);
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
			NotificationCenterManager.Instance.RemoveObserver (OnMoveModelNotification, MoveModelNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnResetModel, OnResetModelNotification.Name);
		}

		public InteractiveLessonMove (Context context)
		{
			mContext = context;
			Initialization ();
		}

		private void OnMoveModelNotification(Notification notification)
		{
			if (!Learnable) {
				MoveModelNotification n = (MoveModelNotification)notification.Message;
				// Offsets are signed sums, so dragging 40 one way and then 40 back brings X to 0
				// and makes no progress.
				currentMoveXValue += n.XValue;
				currentMoveYValue += n.YValue;

				// Advances when either axis or the straight-line distance reaches 70. With X at 50
				// and Y at 50 neither axis reaches it, but sqrt(5000) is about 70.7, so the step
				// advances.
				if (Math.Abs(currentMoveXValue) >= requiredMoveValue ||
					Math.Abs(currentMoveYValue) >= requiredMoveValue
					|| Math.Sqrt (currentMoveXValue * currentMoveXValue + currentMoveYValue * currentMoveYValue) >= requiredMoveValue) {
					NextStep ();
				}
			}
		}

		private void OnResetModel(Notification notification)
		{
			if (!Learnable) {
				CurrentStep = 0;
				NextStep ();
			}
		}
	}
}
