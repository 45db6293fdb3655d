/*
 * Read-only wrapper around a mapped product search result that exposes its ID, name, preview URL
 * and order number, and each property reads the wrapped object on every access.
 */
using DraneNiaMappers.Models;

namespace DraneNiaNetwork
{
    public class ProductInfo
    {
        FoundProductMapped productMapped;

        public ProductInfo(FoundProductMapped productMapped)
        {
            this.productMapped = productMapped;
        }

        public int ProductID
        {
            get { return productMapped.ProductID; }
        }
        public string Name
        {
            get { return productMapped.Name; }
        }
        public string PreviewUrl
        {
            get { return productMapped.PreviewUrl; }
        }

        public int OrderNum
        {
            get { return productMapped.OrderNum; }
        }
    }
}
