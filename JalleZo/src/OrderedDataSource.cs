/*
 * Maps the TopCategoryToDataSource link table as its own entity, so each pairing of a top category
 * and a data source carries an OrderNum, and lists sort by it.
 */
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("TopCategoryToDataSource")]
	[DefaultSortExpression("OrderNum")]
	public class OrderedDataSource : CSObject<OrderedDataSource, int>
	{
		public int OrderNum
		{
			get { return (int)GetField("OrderNum"); }
			set { SetField("OrderNum", value); }
		}

		[ManyToOne]
		public DataSource DataSource
		{
			get { return (DataSource)GetField("DataSource"); }
			set { SetField("DataSource", value); }
		}

		[ManyToOne]
		public TopCategory TopCategory
		{
			get { return (TopCategory)GetField("TopCategory"); }
			set { SetField("TopCategory", value); }
		}
	}
}
