/*
 * Holds one data source search hit as DataSourceSearchMapper fills it: the id, the logo URL and
 * the order number.
 */
using System;

namespace DraneNiaMappers.Models
{
    public class FoundDataSourceMapped
    {
        public int DataSourceID { get; set; }
        public String PreviewUrl { get; set; }
        public int OrderNum { get; set; }
    }
}
