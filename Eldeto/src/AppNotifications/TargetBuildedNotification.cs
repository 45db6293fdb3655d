namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Target builded notification.
	/// </summary>
	public class TargetBuildedNotification
	{
		/// <summary>
		/// Lessons subscribe by this name, so changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "Target builded";
	}
}
