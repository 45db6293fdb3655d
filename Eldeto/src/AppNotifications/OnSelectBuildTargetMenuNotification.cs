namespace Eldeto.AppNotifications
{
	/// <summary>
	/// On select build target menu notification.
	/// </summary>
	public class OnSelectBuildTargetMenuNotification
	{
		/// <summary>
		/// Lessons subscribe by this name, so changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "OnClick marker menu";
	}
}
