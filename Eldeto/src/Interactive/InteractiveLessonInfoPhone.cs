using System;
using NotificationCenter;
using Android.Content;

namespace Eldeto.Interactive
{
	/// <summary>
	/// Interactive lesson about information panel for phone.
	/// </summary>
	public class InteractiveLessonInfoPhone : AbsInteractiveLesson
	{
		public const string LessonIdentifier = "Info phone lesson";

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
		/// Init all property's and strings used where.
		/// </summary>
		protected override void Initialization ()
		{
			// Two steps: the first hint, then the final step that marks the lesson learnt after
			// one panel opening.
			StepsNumber = 2;
			CurrentStep = 0;
			
			NotificationCenterManager.Instance.AddObserver (OnPanelOpened, AppNotifications.InfoPanelNotification.Name);
			// Shows step 1 immediately; the first InfoPanelNotification moves to step 2 and
			// completes the lesson.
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
				Title = mContext.GetString (Resource.String.infoPhoneTitle);
				Description = mContext.GetString (Resource.String.infoPhoneDescription);
				ImageID = Resource.Drawable.hint_right;
				break;
			case 2:
				Title = mContext.GetString (Resource.String.infoPhoneTitleLast);
				Description = mContext.GetString (Resource.String.infoPhoneDescriptionLast);
				ImageID = Resource.Drawable.hint_down;
				break;
			}
			OnChangeState (this, new EventArgs ());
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
			NotificationCenterManager.Instance.RemoveObserver (OnPanelOpened, AppNotifications.InfoPanelNotification.Name);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Eldeto.Interactive.InteractiveLessonInfoPhone"/> class.
		/// </summary>
		/// <param name="context">Context.</param>
		public InteractiveLessonInfoPhone (Context context)
		{
			// Assigned before Initialization because NextStep reads strings from this context.
			mContext = context;
			Initialization ();
		}

		private void OnPanelOpened (Notification notification)
		{
			// Ignored once learnt, so further panel openings do not push CurrentStep past
			// StepsNumber.
			if (!Learnable)
				NextStep ();
		}
	}
}
