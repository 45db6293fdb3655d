/*
 * Read-only wrapper around a mapped data-source search result that exposes its ID, preview URL and
 * order number, and each property reads the wrapped object on every access.
 */
using DraneNiaMappers.Models;

namespace DraneNiaNetwork
{
    public class DataSourceInfo
    {
        FoundDataSourceMapped dataSourceMapped;

        public DataSourceInfo(FoundDataSourceMapped dataSourceMapped)
        {
            this.dataSourceMapped = dataSourceMapped;
        }

        public int DataSourceID
        {
            get { return dataSourceMapped.DataSourceID; }
        }
        public string PreviewUrl
        {
            get { return dataSourceMapped.PreviewUrl; }
        }

        public int OrderNum
        {
            get { return dataSourceMapped.OrderNum; }
        }
    }
}
