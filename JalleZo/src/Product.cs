/*
 * Maps the Product table: a product with a name, price, article and model type, placed in one
 * DSCategory. Its 2D, 3D and pseudo-3D models hang off it in three lists, and its attribute values
 * in a fourth. The Name setter keeps a lowercase copy of the name in step for queries.
 */
using System;
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("Product")]
	[DefaultSortExpression("OrderNum")]
	public class Product : CSObject<Product, int>
	{
		public int ProductID
		{
			get { return (int)GetField("ProductID"); }
			set { SetField("ProductID", value); }
		}

		public bool Active
		{
			get { return (bool)GetField("Active"); }
			set { SetField("Active", value); }
		}

		public string Name
		{
			get { return (string)GetField("Name"); }
			// Writes both columns on every set, so LowerCaseName follows Name: "Chair A" stores
			// "chair a". A null value throws at ToLower after Name has already been set.
			set
			{
				SetField("Name", value);
				SetField("LowerCaseName", value.ToLower());
			}
		}

		/// <summary>
		/// Setting this directly skips the pairing with Name, so the two columns can then disagree.
		/// </summary>
		public string LowerCaseName
		{
			get { return (string)GetField("LowerCaseName"); }
			set { SetField("LowerCaseName", value); }
		}

		public string PreviewImageURL
		{
			get { return (string)GetField("PreviewImageURL"); }
			set { SetField("PreviewImageURL", value); }
		}

		public string Article
		{
			get { return (string)GetField("Article"); }
			set { SetField("Article", value); }
		}

		/// <summary>
		/// Stored as a field and cast back to the enum on read; unlike IModel.Type, this value is
		/// persisted.
		/// </summary>
		public ModelType ModelType
		{
			get { return (ModelType)GetField("ModelType"); }
			set { SetField("ModelType", value); }
		}

		public int UpdateTime
		{
			get { return (int)GetField("UpdateTime"); }
			set { SetField("UpdateTime", value); }
		}

		public int OrderNum
		{
			get { return (int)GetField("OrderNum"); }
			set { SetField("OrderNum", value); }
		}

		public double Price
		{
			get { return (double)GetField("Price"); }
			set { SetField("Price", value); }
		}

		[ManyToOne]
		public DSCategory Category
		{
			get { return (DSCategory)GetField("Category"); }
			set { SetField("Category", value); }
		}

		/// <summary>
		/// Each model kind lives in its own table, so a product's models come from three separate
		/// one-to-many lists.
		/// </summary>
		[OneToMany]
		public CSList<Model2D> Models2D
		{
			get { return (CSList<Model2D>)GetField("Models2D"); }
			set { SetField("Models2D", value); }
		}

		[OneToMany]
		public CSList<Model3D> Models3D
		{
			get { return (CSList<Model3D>)GetField("Models3D"); }
			set { SetField("Models3D", value); }
		}

		[OneToMany]
		public CSList<ModelPseudo3D> ModelsPseudo3D
		{
			get { return (CSList<ModelPseudo3D>)GetField("ModelsPseudo3D"); }
			set { SetField("ModelsPseudo3D", value); }
		}

		[OneToMany]
		public CSList<ProductAttributeValue> AttributeValues
		{
			get { return (CSList<ProductAttributeValue>)GetField("AttributeValues"); }
			set { SetField("AttributeValues", value); }
		}

		/// <summary>
		/// Checks every value without stopping early, so the last match wins; with no match it
		/// returns null.
		/// </summary>
		public ProductAttributeValue GetAttributeValue(string key)
		{
			ProductAttributeValue ret = null;
			foreach (ProductAttributeValue val in AttributeValues)
				if (val.Attribute.Key == key)
					ret = val;

			return ret;
		}

		/// <summary>
		/// Same scan as the key overload, but compares the Attribute with the == operator.
		/// </summary>
		public ProductAttributeValue GetAttributeValue(EntityAttribute attribute)
		{
			ProductAttributeValue ret = null;
			foreach (ProductAttributeValue val in AttributeValues)
				if (val.Attribute == attribute)
					ret = val;

			return ret;
		}
	}
}
