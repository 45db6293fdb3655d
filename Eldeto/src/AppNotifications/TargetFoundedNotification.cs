namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Target founded notification.
	/// </summary>
	public class TargetFoundedNotification
	{
		/// <summary>
		/// Lessons subscribe by this name, so changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "Target founded";
	}
}
