namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Auto scale reset notification.
	/// </summary>
	public class AutoScaleResetNotification
	{
		/// <summary>
		/// Lessons subscribe by this name, so changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "Back auto scale";
	}
}
