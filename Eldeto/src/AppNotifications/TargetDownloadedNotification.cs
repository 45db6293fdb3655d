namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Target downloaded notification.
	/// </summary>
	public class TargetDownloadedNotification
	{
		/// <summary>
		/// Observers match by this name, so it must stay distinct from the other names.
		/// </summary>
		public static readonly string Name = "Target downloaded";
	}
}
