namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Good target notification.
	/// </summary>
	public class GoodTargetNotification
	{
		/// <summary>
		/// Lessons subscribe by this name, so changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "Good quality finded target";
	}
}
