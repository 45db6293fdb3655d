/*
 * Carries the horizontal and vertical move amounts for the notification keyed by Name; the
 * constructor sets both.
 */
namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Move model notification.
	/// </summary>
	public class MoveModelNotification
	{
		public static readonly string Name = "Moving model";
		public float XValue { get; set; }
		public float YValue { get; set; }

		public MoveModelNotification (float moveXValue, float moveYValue)
		{
			XValue = moveXValue;
			YValue = moveYValue;
		}
	}
}
