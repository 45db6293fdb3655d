/*
 * Assembles a QRData result by cutting the parsed QR response into sections and handing each
 * section to its own mapper. Channel and data source are always mapped. The data-source
 * categories, the main product and the similar products are mapped only when the category section
 * is present; otherwise those fields stay unset.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;

namespace DraneNiaMappers.Mappers
{
    public class QRMapper : JsonMapperAbs<QRData>
    {
        public override QRData ToObject(string jsonString)
        {
            QRData qrMapped = new QRData();
            JObject parsedJson = JObject.Parse(jsonString);

            // Each section is turned back into JSON text with ToString because the sub-mappers
            // take strings and parse them again.
            string channel = parsedJson[JsonKeys.QRProduct.Channel].ToString();
            CategoriesMenuJsonMapper categoriesMenuMapper = new CategoriesMenuJsonMapper();
            qrMapped.channel = categoriesMenuMapper.ToObject(channel);

            string dataSource = parsedJson[JsonKeys.QRProduct.DataSource].ToString();
            DataSourceJsonMapper dataSourceJsonMapper = new DataSourceJsonMapper();
            qrMapped.source = dataSourceJsonMapper.ToObject(dataSource);

            var dsCategory = parsedJson[JsonKeys.QRProduct.DSCategory];

            if (dsCategory != null)
            {
                string dataSourceCategory = parsedJson[JsonKeys.QRProduct.DSCategory].ToString();
                DSCategoryJsonMapper dataSourceCategotyJsonMapper = new DSCategoryJsonMapper();
                qrMapped.listDSCategory = dataSourceCategotyJsonMapper.ToObjectsList(dataSourceCategory);

                string product = parsedJson[JsonKeys.QRProduct.Product].ToString();
                ProductJsonMapper productJsonMapper = new ProductJsonMapper();
                qrMapped.product = productJsonMapper.ToObject(product);

                string similarProducts = parsedJson[JsonKeys.QRProduct.SimProducts].ToString();
                // The same product mapper is reused, through its list form, for the similar
                // products.
                qrMapped.similarProducts = productJsonMapper.ToObjectsList(similarProducts);
            }


            return qrMapped;
        }
    }
}
