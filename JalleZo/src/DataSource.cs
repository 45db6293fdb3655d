/*
 * Maps the DataSource table, plus helpers to look up its attribute values and to list its
 * categories and products. Top categories are reached through the TopCategoryToDataSource link
 * table. The same table is also exposed as OrderedDataSource rows, which carry an OrderNum.
 */
using System;
using System.Collections.Generic;
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("DataSource")]
	[DefaultSortExpression("OrderNum")]
	public class DataSource : CSObject<DataSource, int>
	{
		public int DataSourceID
		{
			get { return (int)GetField("DataSourceID"); }
			set { SetField("DataSourceID", value); }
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

		public string LogoURL
		{
			get { return (string)GetField("LogoURL"); }
			set { SetField("LogoURL", value); }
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

		/// <summary>
		/// The column is named TopCatToDatUpdateTime, but GetField and SetField still use the
		/// property name.
		/// </summary>
		[MapTo("TopCatToDatUpdateTime")]
		public int TopCategoryToDataSourceUpdateTime
		{
			get { return (int)GetField("TopCategoryToDataSourceUpdateTime"); }
			set { SetField("TopCategoryToDataSourceUpdateTime", value); }
		}

		[ManyToMany("TopCategoryToDataSource", Pure = false)]
		public CSList<TopCategory> TopCategories
		{
			get { return (CSList<TopCategory>)GetField("TopCategories"); }
			set { SetField("TopCategories", value); }
		}

		[OneToMany]
		public CSList<DSCategory> SubCategories
		{
			get { return (CSList<DSCategory>)GetField("SubCategories"); }
			set { SetField("SubCategories", value); }
		}

		[OneToMany]
		public CSList<DataSourceAttributeValue> AttributeValues
		{
			get { return (CSList<DataSourceAttributeValue>)GetField("AttributeValues"); }
			set { SetField("AttributeValues", value); }
		}

		/// <summary>
		/// Rows of the same TopCategoryToDataSource table that TopCategories joins through, read as
		/// entities so their OrderNum is visible.
		/// </summary>
		[OneToMany]
		public CSList<OrderedDataSource> _OrderedDataSources
		{
			get { return (CSList<OrderedDataSource>)GetField("_OrderedDataSources"); }
			set { SetField("_OrderedDataSources", value); }
		}

		/// <summary>
		/// Scans every attribute value without stopping early, so when several match the key the
		/// last one wins; with no match it returns null.
		/// </summary>
		public DataSourceAttributeValue GetAttributeValue(string key)
		{
			DataSourceAttributeValue ret = null;
			foreach (DataSourceAttributeValue val in AttributeValues)
				if (val.Attribute.Key == key)
					ret = val;

			return ret;
		}

		/// <summary>
		/// Same scan as the key overload, but compares the Attribute with == instead of by key.
		/// </summary>
		public DataSourceAttributeValue GetAttributeValue(EntityAttribute attribute)
		{
			DataSourceAttributeValue ret = null;
			foreach (DataSourceAttributeValue val in AttributeValues)
				if (val.Attribute == attribute)
					ret = val;

			return ret;
		}

		public CSList<DSCategory> GetFirstLevelCategories()
		{
			// First-level categories have TopMostCategory as their tree grandparent: they sit one
			// step below the per-top-category roots that GetTopDSCategory returns. They use the
			// same non-empty test as GetImmediateChildCategories.
			return DSCategory.List(
				"Active = 1 and DataSource = @ds and ParentCategory.ParentCategory = @tmc and (count(Products where Active = 1) > 0 or has(ChildCategories where (Active = 1 and count(Products where Active = 1) > 0)))",
				"@ds", this,
				"@tmc", DSCategory.TopMostCategory);
		}

		public static CSList<Product> GetAllProducts(DataSource dataSource)
		{
			// Requires both the product and its category to be active, and matches on the
			// category's DataSource.
			return Product.List("Active = 1 and Category.Active = 1 and Category.DataSource = @ds", "@ds", dataSource);
		}

		public CSList<Product> GetAllProducts()
		{
			return GetAllProducts(this);
		}
	}
}
