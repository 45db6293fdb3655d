/*
 * One string value of one EntityAttribute for one Product; Product.GetAttributeValue searches
 * these rows.
 */
using System;
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("ProductAttributeValue")]
	public class ProductAttributeValue : CSObject<ProductAttributeValue, int>
	{
		public string Value
		{
			get { return (string)GetField("Value"); }
			set { SetField("Value", value); }
		}

		[ManyToOne]
		public EntityAttribute Attribute
		{
			get { return (EntityAttribute)GetField("Attribute"); }
			set { SetField("Attribute", value); }
		}

		[ManyToOne]
		public Product Product
		{
			get { return (Product)GetField("Product"); }
			set { SetField("Product", value); }
		}
	}
}
