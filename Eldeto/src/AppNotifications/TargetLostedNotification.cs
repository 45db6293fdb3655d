namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Target losted notification.
	/// </summary>
	public class TargetLostedNotification
	{
		/// <summary>
		/// Lessons subscribe by this name, so changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "Target losted";
	}
}
