/*
 * Carries a hint's text and a free-form type string under the notification key in Name; the
 * constructor sets both.
 */
using System;

namespace Eldeto.AppNotifications
{
	public class OnClickSearchHintNotification
	{
		public static	readonly string	Name = "Click show hint item notifi";
		public enum ItemType
		{
			Source,
			Product
		}

		public string	HintText { get; set; }
		public string	Type { get; set; }

		public OnClickSearchHintNotification (string text, string type)
		{
			HintText = text;
			Type = type;
		}
	}
}
