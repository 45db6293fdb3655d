namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Bad target notification.
	/// </summary>
	public class BadTargetNotification
	{
		/// <summary>
		/// Lessons subscribe by this name, so changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "Bad quality finded target";
	}
}
