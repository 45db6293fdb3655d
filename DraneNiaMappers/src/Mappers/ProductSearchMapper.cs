/*
 * Maps one product search result to a FoundProductMapped, taking the product ID from the top level
 * and the name, preview URL and order number from a nested info block.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;
namespace DraneNiaMappers.Mappers
{
    public class ProductSearchMapper : JsonMapperAbs<FoundProductMapped>
    {
        public override FoundProductMapped ToObject(string jsonString)
        {
            var tempProduct = new FoundProductMapped();
            JObject parsedJson = JObject.Parse(jsonString);
            tempProduct.ProductID = parsedJson[JsonKeys.FoundData.Product.ID].Value<int>();

            // parsedJson is reassigned to the nested block, so every read after this point is
            // relative to it.
            parsedJson = (JObject)parsedJson[JsonKeys.FoundData.Product.Info.BlockName];
            tempProduct.Name = parsedJson[JsonKeys.FoundData.Product.Info.Name].Value<string>();
            tempProduct.PreviewUrl = parsedJson[JsonKeys.FoundData.Product.Info.PreviewURL].Value<string>();
            tempProduct.OrderNum = parsedJson[JsonKeys.FoundData.Product.Info.OrderNum].Value<int>();

            return tempProduct;
        }
    }

}
