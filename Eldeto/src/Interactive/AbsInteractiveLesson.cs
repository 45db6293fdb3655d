using System;

namespace Eldeto.Interactive
{
	/// <summary>
	/// Absract class for interactive lesson.
	/// </summary>
	public abstract class AbsInteractiveLesson : IInteractiveLesson
	{
		/// <summary>
		/// Raised once, from NextStep, when the last step is reached; handlers receive the lesson
		/// itself as sender.
		/// </summary>
		public event EventHandler Learnt;
		public event EventHandler ChangeState;

		public string Title { get; protected set; }
		public string Description { get; protected set; }
		/// <summary>
		/// Count of steps; a lesson reaches its last step when CurrentStep equals this value.
		/// </summary>
		public int StepsNumber {get; protected set; }
		public int CurrentStep { get; protected set; }
		/// <summary>
		/// Set to true after Learnt fires; every handler in the derived lessons then ignores
		/// further notifications.
		/// </summary>
		public bool Learnable { get; protected set; }
		public int ImageID { get; protected set; }

		public abstract string Identifier { get; }

		/// <summary>
		/// Init all property's and strings used where.
		/// </summary>
		protected abstract void Initialization();

		/// <summary>
		/// Moves to next step.
		/// </summary>
		protected abstract void NextStep();

		/// <summary>
		/// Call to close lesson and close observers.
		/// </summary>
		public abstract void CloseInteractiveLesson();

		protected void OnLearnt(object sender, EventArgs e)
		{
			// Copy-free null check: with no subscribers the event field is null and invoking it
			// would throw.
			if (Learnt != null)
				Learnt(sender, e);
		}

		protected void OnChangeState(object sender, EventArgs e)
		{
			if (ChangeState != null)
				ChangeState(sender, e);
		}
	}
}
