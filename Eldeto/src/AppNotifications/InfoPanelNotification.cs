namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Info panel notification.
	/// </summary>
	public class InfoPanelNotification
	{
		/// <summary>
		/// Both info lessons subscribe by this name; changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "Show information panel";
	}
}
