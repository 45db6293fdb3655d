namespace NotificationCenter
{
	/// <summary>
	/// One posted notification: who sent it and the message object that observers read.
	/// </summary>
	public class Notification
	{
		public object Sender { get; private set; }
		public object Message { get; private set; }

		public Notification (object sender, object message)
		{
			Sender = sender;
			Message = message;
		}
	}
}
