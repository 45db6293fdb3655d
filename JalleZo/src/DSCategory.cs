/*
 * Maps the DSCategory table and holds the queries that walk categories and their products.
 * Categories are linked in two separate ways: a direct ParentCategoryID column gives a
 * single-parent tree (ParentCategory, ImmediateChildCategories), and the CategoryToCategory link
 * table gives many-to-many parent/child sets (ChildCategories, ParentCategories). The row with key
 * 1 is cached as TopMostCategory and serves as the root. GetTopDSCategory finds the root category
 * for one top category and data source directly under that row. The product queries match a
 * category either directly or through the link table.
 */
using System;
using System.Collections.Generic;
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("DSCategory")]
	[DefaultSortExpression("OrderNum")]
	public class DSCategory : CSObject<DSCategory, int>
	{
		/// <summary>
		/// Static cache shared by every caller in the process; it is filled on the first read of
		/// TopMostCategory and never cleared.
		/// </summary>
		private static DSCategory topMostCategory;
		public static DSCategory TopMostCategory
		{
			get
			{
				// ReadSafe returns null when no row with key 1 exists, so the field stays null and
				// each later get queries again.
				if (topMostCategory == null)
					topMostCategory = ReadSafe(1);

				return topMostCategory;
			}
		}

		public int CategoryID
		{
			get { return (int)GetField("CategoryID"); }
			set { SetField("CategoryID", value); }
		}

		public int ServerID
		{
			get { return (int)GetField("ServerID"); }
			set { SetField("ServerID", value); }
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

		public int CatToCatUpdateTime
		{
			get { return (int)GetField("CatToCatUpdateTime"); }
			set { SetField("CatToCatUpdateTime", value); }
		}

		/// <summary>
		/// Tree link stored in this row's own ParentCategoryID column. It is separate from the
		/// CategoryToCategory link table used by ChildCategories and ParentCategories.
		/// </summary>
		[ManyToOne(LocalKey = "ParentCategoryID", ForeignKey = "CategoryID")]
		public DSCategory ParentCategory
		{
			get { return (DSCategory)GetField("ParentCategory"); }
			set { SetField("ParentCategory", value); }
		}

		[OneToMany(LocalKey = "CategoryID", ForeignKey = "ParentCategoryID")]
		public CSList<DSCategory> ImmediateChildCategories
		{
			get { return (CSList<DSCategory>)GetField("ImmediateChildCategories"); }
			set { SetField("ImmediateChildCategories", value); }
		}

		[ManyToOne]
		public DataSource DataSource
		{
			get { return (DataSource)GetField("DataSource"); }
			set { SetField("DataSource", value); }
		}

		[ManyToOne(LocalKey = "TopCategoryID", ForeignKey = "CategoryID")]
		public TopCategory TopCategory
		{
			get { return (TopCategory)GetField("TopCategory"); }
			set { SetField("TopCategory", value); }
		}

		[OneToMany]
		public CSList<Product> Products
		{
			get { return (CSList<Product>)GetField("Products"); }
			set { SetField("Products", value); }
		}

		/// <summary>
		/// Rows of CategoryToCategory whose ParentCategoryID equals this CategoryID give, through
		/// their ChildCategoryID, the categories listed here.
		/// </summary>
		[ManyToMany("CategoryToCategory", LocalKey = "CategoryID", ForeignKey = "CategoryID", LocalLinkKey = "ParentCategoryID", ForeignLinkKey = "ChildCategoryID", Pure = true)]
		public CSList<DSCategory> ChildCategories
		{
			get { return (CSList<DSCategory>)GetField("ChildCategories"); }
			set { SetField("ChildCategories", value); }
		}

		/// <summary>
		/// Same link table read the other way: rows whose ChildCategoryID is this category supply
		/// the parents.
		/// </summary>
		[ManyToMany("CategoryToCategory", LocalKey = "CategoryID", ForeignKey = "CategoryID", LocalLinkKey = "ChildCategoryID", ForeignLinkKey = "ParentCategoryID", Pure = true)]
		public CSList<DSCategory> ParentCategories
		{
			get { return (CSList<DSCategory>)GetField("ParentCategories"); }
			set { SetField("ParentCategories", value); }
		}

		public CSList<Product> GetProductsFromChildCategories()
		{
			// A product matches when it is active and either sits in this category itself or its
			// category lists this one in ParentCategories. Only what the link table records
			// counts; the code does not walk further levels.
			return Product.List("Active = 1 and (Category.CategoryID = @CategoryID or has(Category.ParentCategories where CategoryID = @CategoryID))",
			"@CategoryID", CategoryID);
		}

		public CSList<DSCategory> GetImmediateChildCategories()
		{
			// Keeps tree children that are active and either have an active product or have an
			// active link-table child with an active product.
			return ImmediateChildCategories.FilteredBy("Active = 1 and (count(Products where Active = 1) > 0 or has(ChildCategories where (Active = 1 and count(Products where Active = 1) > 0)))", "@parentCategory", this);
		}

		public static DSCategory GetTopDSCategory(TopCategory topCategory, DataSource dataSource)
		{
			// Looks only at categories whose tree parent is TopMostCategory and that match both
			// the top category and the data source. When several match, the first in OrderNum
			// order is returned; when none match, null is returned.
			CSList<DSCategory> dsCats = DSCategory.List("ParentCategory = @topMostDSCat and TopCategory = @topCat and DataSource = @ds",
				"@topMostDSCat", TopMostCategory,
				"@topCat", topCategory,
				"@ds", dataSource);

			if (dsCats.Count > 0)
				return dsCats[0];

			return null;
		}

		public static CSList<Product> GetProductsFromChildCategories(CSList<DSCategory> dsCategories)
		{
			// Each category ORs in its own clause under its own parameter name. For categories
			// with IDs 5 and 8, @catID0 is bound to 5 and @catID1 to 8, so the values never
			// collide.
			CSFilter filter = CSFilter.None;
			int i = 0;
			foreach (DSCategory dsa in dsCategories)
			{
				string catIDName = "@catID" + i;
				filter = filter.Or(
					string.Format("Category.CategoryID = {0} or has (Category.ParentCategories where CategoryID = {0})", catIDName),
					catIDName, dsa.CategoryID);
				i++;
			}
			// The Active test is ANDed once, after all the OR clauses, so it applies to every
			// category's matches.
			filter = filter.And("Active = 1");
			return Product.List(filter);
		}

		/// <summary>
		/// The error flag makes any call to this method fail to compile; callers use the instance
		/// method on DataSource.
		/// </summary>
		[Obsolete("Use DataSource.GetFirstLevelCategories () instead", true)]
		public static CSList<DSCategory> GetFirstLevelCategories(DataSource dataSource)
		{
			return null;
		}
	}
}
