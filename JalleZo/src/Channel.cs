/*
 * Maps rows of the Channel table to Channel objects through CoolStorage. Each property reads or
 * writes one named field with GetField and SetField. Lists of channels come back ordered by
 * OrderNum unless a query sets another order.
 */
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("Channel")]
	[DefaultSortExpression("OrderNum")]
	public class Channel : CSObject<Channel, int>
	{
		public int ChannelID
		{
			get { return (int)GetField("ChannelID"); }
			set { SetField("ChannelID", value); }
		}

		public bool Active
		{
			get { return (bool)GetField("Active"); }
			set { SetField("Active", value); }
		}

		public string Name
		{
			get { return (string)GetField("Name"); }
			set { SetField("Name", value); }
		}

		public int OrderNum
		{
			get { return (int)GetField("OrderNum"); }
			set { SetField("OrderNum", value); }
		}

		public int UpdateTime
		{
			get { return (int)GetField("UpdateTime"); }
			set { SetField("UpdateTime", value); }
		}

		/// <summary>
		/// No key names are given, so CoolStorage's default naming decides which TopCategory column
		/// joins back to this channel.
		/// </summary>
		[OneToMany]
		public CSList<TopCategory> TopCategories
		{
			get { return (CSList<TopCategory>)GetField("TopCategories"); }
			set { SetField("TopCategories", value); }
		}
	}
}
