/*
 * Builds a ProductMapped from one product JSON record: the ID sits at the top level, the other
 * info fields in a nested info object, and specs in a separate entry. The active flag and
 * timestamp are always read, while the descriptive fields and the price are read only when the
 * product is active. Specs are read in every case and may arrive either as an array or as a single
 * object.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;
using System;

namespace DraneNiaMappers.Mappers
{
    public class ProductJsonMapper : JsonMapperAbs<ProductMapped>
    {
        public override ProductMapped ToObject(string jsonString)
        {
            JObject allData = JObject.Parse(jsonString);
            var resultProduct = new ProductMapped();

            JObject jsonInfo = (JObject)allData[JsonKeys.Product.Info];

            resultProduct.ID = allData[JsonKeys.Product.ID].Value<int>();
            // Only the integer 1 means active; any other number leaves the name, price and other
            // details unset.
            resultProduct.Info.IsActive = jsonInfo[JsonKeys.Product.Information.IsActive].Value<int>() == 1 ? true : false;
            resultProduct.Info.Ts = jsonInfo[JsonKeys.Product.Information.Ts].Value<int>();

            if (resultProduct.Info.IsActive)
            {
                resultProduct.Info.Name = jsonInfo[JsonKeys.Product.Information.Name].Value<string>();
                resultProduct.Info.PreviewUrl = jsonInfo[JsonKeys.Product.Information.Img].Value<string>();
                resultProduct.Info.Category = jsonInfo[JsonKeys.Product.Information.Category].Value<int>();
                resultProduct.Info.Article = jsonInfo[JsonKeys.Product.Information.Article].Value<string>();
                resultProduct.Info.ModelType = jsonInfo[JsonKeys.Product.Information.Model].Value<int>();
                resultProduct.Info.Order = jsonInfo[JsonKeys.Product.Information.Order].Value<int>();
                JToken basePrice;
                // A missing base price becomes 0 rather than an error.
                if (jsonInfo.TryGetValue(JsonKeys.Product.Information.BasePrice, out basePrice))
                    resultProduct.Info.Price = basePrice.Value<double>();
                else
                    resultProduct.Info.Price = 0;
                JToken discountPrice;
                // The discount wins only when it is positive and below the base price. Base 100
                // with discount 80 gives 80, while discount 0 or 120 leaves 100. With no base
                // price (0), no discount can qualify, so the price stays 0.
                if (jsonInfo.TryGetValue(JsonKeys.Product.Information.DiscountPrice, out discountPrice))
                {
                    double basePriceDouble = resultProduct.Info.Price, discountPriceDouble = discountPrice.Value<double>();
                    resultProduct.Info.Price = (discountPriceDouble > 0 && discountPriceDouble < basePriceDouble)
                                               ? discountPriceDouble : basePriceDouble;
                }
            }
            JArray specsJsonCollection;
            try
            {
                // If the specs entry is a single object, this cast throws and the catch wraps that
                // object in a one-element array. If the key is absent, the indexer returns null,
                // the cast gives null and Specs is left unassigned below.
                specsJsonCollection = (JArray)allData[JsonKeys.Product.Specs];
            }
            catch (Exception)
            {
                specsJsonCollection = new JArray();
                specsJsonCollection.Add(allData[JsonKeys.Product.Specs]);
            }

            if (specsJsonCollection != null)
            {
                var tempListSpec = new System.Collections.Generic.List<SpecMapped>();
                // Each spec keeps its ID and value as strings, in array order.
                for (int i = 0; i < specsJsonCollection.Count; i++)
                    tempListSpec.Add(new SpecMapped(specsJsonCollection[i][JsonKeys.Spec.ID].Value<string>(), specsJsonCollection[i][JsonKeys.Spec.Val].Value<string>()));

                resultProduct.Specs = tempListSpec;
            }
            return resultProduct;
        }

    }
}
