/*
 * Carries an item ID and a type string; Type maps that string to ItemType, giving Source only for
 * exactly "source" and Product for anything else, null included.
 */
using System;

namespace Eldeto.AppNotifications
{
	public class OnClickShowSearchHintNotification
	{
		public static readonly string	Name = "Click hint notifi";
		
		public enum ItemType
		{
			Source,
			Product
		}
		
		public int	ItemID { get; set; }
		private	string	type;
		public ItemType		Type
		{
			get
			{
				return (type == "source" ? ItemType.Source : ItemType.Product);
			}
		}
		
		public	OnClickShowSearchHintNotification (int ID, string type)
		{
			ItemID = ID;
			this.type = type;
		}
	}
}
