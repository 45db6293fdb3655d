/*
 * One string value of one EntityAttribute for one DataSource. DataSource.GetAttributeValue
 * searches these rows by attribute key or by attribute object.
 */
using System;
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("DataSourceAttributeValue")]
	public class DataSourceAttributeValue : CSObject<DataSourceAttributeValue, int>
	{
		public string Value
		{
			get { return (string)GetField("Value"); }
			set { SetField("Value", value); }
		}

		[ManyToOne]
		public DataSource DataSource
		{
			get { return (DataSource)GetField("DataSource"); }
			set { SetField("DataSource", value); }
		}

		[ManyToOne]
		public EntityAttribute Attribute
		{
			get { return (EntityAttribute)GetField("Attribute"); }
			set { SetField("Attribute", value); }
		}
	}
}
