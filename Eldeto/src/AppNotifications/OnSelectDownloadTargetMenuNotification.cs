namespace Eldeto.AppNotifications
{
	/// <summary>
	/// On select download target menu notification.
	/// </summary>
	public class OnSelectDownloadTargetMenuNotification
	{
		/// <summary>
		/// Observers match by this name, so it must stay distinct from the other names.
		/// </summary>
		public static readonly string Name = "OnClick download marker menu";
	}
}
