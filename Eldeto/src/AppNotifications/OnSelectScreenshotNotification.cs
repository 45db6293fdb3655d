using Android.App;

namespace Eldeto.AppNotifications
{
	/// <summary>
	/// On select screenshot item notification.
	/// </summary>
	public class OnSelectScreenshotNotification
	{
		/// <summary>
		/// Observers match by this name, so it must stay distinct from the other names.
		/// </summary>
		public static readonly string Name = "Screenshot created";
	}
}
