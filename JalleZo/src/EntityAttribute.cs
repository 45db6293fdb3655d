/*
 * Maps the EntityAttribute table: a named attribute definition shared by products and data
 * sources. Its values live in ProductAttributeValue and DataSourceAttributeValue rows, which point
 * back to it.
 */
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("EntityAttribute")]
	public class EntityAttribute : CSObject<EntityAttribute, int>
	{
		public int AttributeID
		{
			get { return (int)GetField("AttributeID"); }
			set { SetField("AttributeID", value); }
		}

		/// <summary>
		/// Product.GetAttributeValue and DataSource.GetAttributeValue match against this string
		/// with ordinal ==, so case must match exactly.
		/// </summary>
		public string Key
		{
			get { return (string)GetField("Key"); }
			set { SetField("Key", value); }
		}

		public string Name
		{
			get { return (string)GetField("Name"); }
			set { SetField("Name", value); }
		}

		[OneToMany]
		public CSList<ProductAttributeValue> ProductAttributeValues
		{
			get { return (CSList<ProductAttributeValue>)GetField("ProductAttributeValues"); }
			set { SetField("ProductAttributeValues", value); }
		}

		[OneToMany]
		public CSList<DataSourceAttributeValue> DataSourceAttributeValues
		{
			get { return (CSList<DataSourceAttributeValue>)GetField("DataSourceAttributeValues"); }
			set { SetField("DataSourceAttributeValues", value); }
		}
	}
}
