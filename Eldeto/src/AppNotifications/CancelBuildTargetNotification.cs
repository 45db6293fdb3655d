namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Cancel build target notification.
	/// </summary>
	public class CancelBuildTargetNotification
	{
		/// <summary>
		/// Lessons subscribe by this name, so changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "Canceled build target";
	}
}
