/*
 * Steps a four-step auto-scale tutorial forward and back in response to app notifications. The
 * constructor stores the Android context and runs Initialization, which subscribes five handlers
 * and shows step 1. Each handler adjusts CurrentStep and calls NextStep, which advances one step,
 * loads that step's texts from resources and raises ChangeState. Reaching step 4 raises Learnt and
 * sets Learnable, after which every handler does nothing. CloseInteractiveLesson removes the same
 * five subscriptions.
 */
using System;
using NotificationCenter;
using Android.Content;

namespace Eldeto.Interactive
{
	/// <summary>
	/// Interactive lesson about auto scaling.
	/// </summary>
	public class InteractiveLessonAutoScale : AbsInteractiveLesson
	{
		public const string LessonIdentifier = "Auto scale lesson";

		/// <summary>
		/// Gets Iteractive lesson's identifer.
		/// </summary>
		/// <value>The identifier.</value>
		public override string Identifier
		{
			get
			{
				return LessonIdentifier;
			}
		}

		private Context mContext;
		/// <summary>
		/// Set when the model is scaled to real size and cleared on a model reset; it decides which
		/// step a re-found target resumes at.
		/// </summary>
		private bool isRealSize;

		/// <summary>
		/// Init all property's and strings used where.
		/// </summary>
		protected override void Initialization ()
		{
			StepsNumber = 4;
			CurrentStep = 0;
			NotificationCenterManager.Instance.AddObserver (OnScaleToUserScaled, AppNotifications.AutoScaleResetNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnScaleToRealSize, AppNotifications.AutoScaleToRealNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnTargetLosted, AppNotifications.TargetLostedNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnTargetFounded, AppNotifications.TargetFoundedNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnResetModel, AppNotifications.OnResetModelNotification.Name);
			// Runs with CurrentStep 0, so the lesson starts at step 1, raising ChangeState inside
			// the constructor before any outside handler can be attached.
			NextStep ();
		}

		/// <summary>
		/// Moves to next step.
		/// </summary>
		protected override void NextStep ()
		{
			CurrentStep++;

			switch (CurrentStep) {
			case 1:
				Title = mContext.GetString (Resource.String.autoscaleTitle);
				Description = mContext.GetString (Resource.String.autoscaleDescription);
				ImageID = Resource.Drawable.hint_pinch;
				break;
			// Steps 2 and 3 set no image, so ImageID keeps the one from step 1.
			case 2:
				Title = mContext.GetString (Resource.String.autoscaleTitleSecondStep);
				Description = mContext.GetString (Resource.String.autoscaleDescriptionSecondStep);
				break;
			case 3:
				Title = mContext.GetString (Resource.String.autoscaleTitleThirdStep);
				Description = mContext.GetString (Resource.String.autoscaleDescriptionThirdStep);
				break;
			case 4:
				Title = mContext.GetString (Resource.String.autoscaleTitleLastStep);
				Description = mContext.GetString (Resource.String.autoscaleDescriptionLastStep);
				ImageID = Resource.Drawable.hint_down;
				break;
			}
			OnChangeState (this, new EventArgs ());
			// Learnt is raised before Learnable is set, so its handlers still read Learnable as
			// false.
			if (CurrentStep == StepsNumber) {
				OnLearnt (this, new EventArgs ());
				Learnable = true;
			}
		}

		/// <summary>
		/// Call to close lesson and close observers.
		/// </summary>
		public override void CloseInteractiveLesson ()
		{
			NotificationCenterManager.Instance.RemoveObserver (OnScaleToUserScaled, AppNotifications.AutoScaleResetNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnScaleToRealSize, AppNotifications.AutoScaleToRealNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnTargetLosted, AppNotifications.TargetLostedNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnTargetFounded, AppNotifications.TargetFoundedNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnResetModel, AppNotifications.OnResetModelNotification.Name);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Eldeto.Interactive.InteractiveLessonAutoScale"/> class.
		/// </summary>
		/// <param name="context">Context.</param>
		public InteractiveLessonAutoScale (Context context)
		{
			// Must precede Initialization, whose first NextStep reads strings through this
			// context.
			mContext = context;
			Initialization ();
		}

		#region All event action methods

		private void OnScaleToUserScaled (Notification notification)
		{
			if (!Learnable)
				NextStep ();
		}
		
		private void OnScaleToRealSize (Notification notification)
		{
			if (!Learnable) {
				isRealSize = true;
				NextStep ();
			}
		}
		
		private void OnTargetLosted (Notification notification)
		{
			if (!Learnable) { 
				// Zero plus NextStep's increment always restarts the lesson at step 1.
				CurrentStep = 0;
				NextStep ();
			}
		}
		
		private void OnTargetFounded (Notification notification)
		{
			if (!Learnable) {
				// Resumes one step further on: step 3 if real size had been reached, otherwise
				// step 2.
				if (isRealSize)
					CurrentStep = 2;
				else
					CurrentStep = 1;
				NextStep ();
			}
		}

		private void OnResetModel (Notification notification)
		{
			if (!Learnable) {
				isRealSize = false;
				// Only step 3 is rolled back, to step 2; at any other step the reset just clears
				// isRealSize.
				if (CurrentStep == 3) {
					CurrentStep = 1;
					NextStep ();
				}
			}
		}


		#endregion
	}
}
