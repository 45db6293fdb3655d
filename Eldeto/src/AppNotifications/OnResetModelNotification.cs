namespace Eldeto.AppNotifications
{
	/// <summary>
	/// On reset model notification.
	/// </summary>
	public class OnResetModelNotification
	{
		/// <summary>
		/// Lessons subscribe by this name, so changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "Reset model";
	}
}
