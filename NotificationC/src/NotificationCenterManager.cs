using System;
using System.Collections.Generic;

namespace NotificationCenter
{
	/// <summary>
	/// Process-wide notification center: observers subscribe to a name and receive every
	/// notification posted under it, on the posting thread, in the order they subscribed.
	/// </summary>
	public class NotificationCenterManager
	{
		static readonly NotificationCenterManager instance = new NotificationCenterManager ();

		readonly Dictionary<string, List<Action<Notification>>> observers = new Dictionary<string, List<Action<Notification>>> ();

		public static NotificationCenterManager Instance {
			get {
				return instance;
			}
		}

		NotificationCenterManager ()
		{
		}

		public void AddObserver (Action<Notification> observer, string name)
		{
			lock (observers) {
				List<Action<Notification>> list;
				if (!observers.TryGetValue (name, out list)) {
					list = new List<Action<Notification>> ();
					observers [name] = list;
				}
				list.Add (observer);
			}
		}

		/// <summary>
		/// Removes one subscription of the observer to the name; a delegate to the same method of
		/// the same object counts as the same observer.
		/// </summary>
		public void RemoveObserver (Action<Notification> observer, string name)
		{
			lock (observers) {
				List<Action<Notification>> list;
				if (observers.TryGetValue (name, out list)) {
					list.Remove (observer);
				}
			}
		}

		/// <summary>
		/// Posts from any thread; the observers are copied first, so one may add or remove
		/// observers while it handles the notification.
		/// </summary>
		public void PostNotification (string name, Notification notification)
		{
			Action<Notification>[] targets;
			lock (observers) {
				List<Action<Notification>> list;
				if (!observers.TryGetValue (name, out list)) {
					return;
				}
				targets = list.ToArray ();
			}
			foreach (Action<Notification> observer in targets) {
				observer (notification);
			}
		}
	}
}
