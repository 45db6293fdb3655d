/*
 * Carries one scale factor, set by the constructor, for the notification keyed by Name.
 */
namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Scale model notification.
	/// </summary>
	public class ScaleModelNotification
	{
		public static readonly string Name = "Scaling model";
		public float Value { get; set; }

		public ScaleModelNotification (float scaleFactor)
		{
			Value = scaleFactor;
		}
	}
}
