/*
 * Runs a four-step build-target tutorial driven by app notifications. The constructor stores the
 * context and calls Initialization, which subscribes five handlers and shows step 1. Select,
 * good-quality and built notifications each advance one step whatever the current step is, cancel
 * restarts at step 1, and bad quality returns to step 2 once step 3 has been shown. NextStep loads
 * texts from resources and raises ChangeState; reaching step 4 raises Learnt, sets Learnable and
 * stops every handler. CloseInteractiveLesson removes the five subscriptions.
 */
using System;
using NotificationCenter;
using Android.Content;

namespace Eldeto.Interactive
{
	/// <summary>
	/// Interactive lesson about build target.
	/// </summary>
	public class InteractiveLessonBuildTarget : AbsInteractiveLesson
	{
		public const string LessonIdentifier = "Build target lesson";
		private Context mContext;
		/// <summary>
		/// Set the first time step 3 is shown and never cleared; until then bad-quality
		/// notifications are ignored.
		/// </summary>
		private bool isGoodTarget;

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

		protected override void Initialization ()
		{
			StepsNumber = 4;
			CurrentStep = 0;

			NotificationCenterManager.Instance.AddObserver (OnSelectBuildTarget, AppNotifications.OnSelectBuildTargetMenuNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnCanceledBuildtarget, AppNotifications.CancelBuildTargetNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnBadQualityTarget, AppNotifications.BadTargetNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnGoodQualityTarget, AppNotifications.GoodTargetNotification.Name);
			NotificationCenterManager.Instance.AddObserver (OnBuildTarget, AppNotifications.TargetBuildedNotification.Name);
			// Starts from 0, giving step 1 and a ChangeState raised inside the constructor, before
			// any outside handler can be attached.
			NextStep ();
		}

		protected override void NextStep ()
		{
			CurrentStep++;

			switch (CurrentStep) {
			case 1:
				Title = mContext.GetString (Resource.String.bildTargetTitle);
				Description = mContext.GetString (Resource.String.bildTargetDescription);
				ImageID = Resource.Drawable.hint_tap;
				break;
			case 2:
				Title = mContext.GetString (Resource.String.bildTargetTitleCanceled);
				Description = mContext.GetString (Resource.String.bildTargetDescriptionCanceled);
				break;
			case 3:
				Title = mContext.GetString (Resource.String.bildTargetTitleGood);
				Description = mContext.GetString (Resource.String.bildTargetDescriptionGood);
				// Stays true through later restarts, so a bad target after any earlier step 3
				// sends the lesson back to step 2.
				isGoodTarget = true;
				break;
			case 4:
				Title = mContext.GetString (Resource.String.bildTargetTitleLast);
				Description = mContext.GetString (Resource.String.bildTargetDescriptionLast);
				ImageID = Resource.Drawable.hint_down;
				break;
			}
			OnChangeState (this, new EventArgs ());
			// Learnt handlers still see Learnable as false, since it is set afterwards.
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
			NotificationCenterManager.Instance.RemoveObserver (OnSelectBuildTarget, AppNotifications.OnSelectBuildTargetMenuNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnCanceledBuildtarget, AppNotifications.CancelBuildTargetNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnBadQualityTarget, AppNotifications.BadTargetNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnGoodQualityTarget, AppNotifications.GoodTargetNotification.Name);
			NotificationCenterManager.Instance.RemoveObserver (OnBuildTarget, AppNotifications.TargetBuildedNotification.Name);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Eldeto.Interactive.InteractiveLessonBuildTarget"/> class.
		/// </summary>
		/// <param name="context">Context.</param>
		public InteractiveLessonBuildTarget (Context context)
		{
			// Assigned before Initialization because NextStep reads resources through it.
			mContext = context;
			Initialization ();
		}

		#region All event action methods

		private void OnSelectBuildTarget (Notification notification)
		{
			if (!Learnable)
				NextStep ();
		}

		private void OnCanceledBuildtarget (Notification notification)
		{
			if (!Learnable) { 
				// Zero plus NextStep's increment puts the lesson back at step 1.
				CurrentStep = 0;
				NextStep ();
			}
		}

		private void OnGoodQualityTarget (Notification notification)
		{
			if (!Learnable)
				NextStep ();
		}

		private void OnBadQualityTarget (Notification notification)
		{
			if (!Learnable && isGoodTarget) {
				// Example: at step 3 a bad target sets 1, then NextStep gives step 2.
				CurrentStep = 1;
				NextStep ();
			}
		}

		private void OnBuildTarget (Notification notification)
		{
			if (!Learnable)
				NextStep ();
		}

		#endregion
	}
}
