/*
 * Carries one rotation amount, set by the constructor, for the notification whose key is Name.
 */
namespace Eldeto.AppNotifications
{
	/// <summary>
	/// Rotate model notification.
	/// </summary>
	public class RotateModelNotification
	{
		public static readonly string Name = "Rotating model";
		public float Value { get; set; }
		
		public RotateModelNotification (float rotateValue)
		{
			Value = rotateValue;
		}
	}
}
