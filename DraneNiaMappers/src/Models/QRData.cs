/*
 * Groups the mapped parts of one QR payload; the field names line up with the JsonKeys.QRProduct
 * keys.
 */
using System.Collections.Generic;

namespace DraneNiaMappers.Models
{
    public class QRData
    {
        public CategoryMenuMapped channel;
        public DataSourceMapped source;
        public List<DSCategoryMapped> listDSCategory;
        public ProductMapped product;
        public List<ProductMapped> similarProducts;
    }
}
