namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Auto scale to real notification.
	/// </summary>
	public class AutoScaleToRealNotification
	{
		/// <summary>
		/// Lessons subscribe by this name, so changing the text breaks their observers.
		/// </summary>
		public static readonly string Name = "Scale to real size";
	}
}
