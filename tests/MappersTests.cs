/*
 * Checks that the two JSON mappers turn server text into objects. The product mapper accepts
 * either one object or an array of them. The data source mapper reads nested info, category
 * structure and spec lists. Each test builds literal JSON, maps it and asserts on the resulting
 * fields, including how the mappers treat inactive entries that carry only a few keys.
 */
using DraneNiaMappers.Mappers;
using Xunit;

namespace Tests
{
    public class MappersTests
    {
        /// <summary>
        /// An active product used twice: alone, and with its discount edited inside an array.
        /// </summary>
        const string ActiveProduct = "{\"id\":7,\"info\":{\"is_active\":1,\"ts\":50,\"name\":\"Chair\",\"img\":\"img/7.png\",\"category\":3,\"article\":\"A-7\",\"model\":2,\"order\":4,\"price_base\":100,\"price_discount\":80},\"spec\":[{\"id\":\"1\",\"value\":\"oak\"}]}";

        [Fact]
        public void ProductMapperReadsObjectAndArrayAndAppliesDiscount()
        {
            var mapper = new ProductJsonMapper();
            var single = mapper.ToObjectsList(ActiveProduct);
            var product = Assert.Single(single);
            Assert.Equal(7, product.ID);
            Assert.Equal("Chair", product.Info.Name);
            Assert.Equal(3, product.Info.Category);
            // A base of 100 with a discount of 80 gives a price of 80.
            Assert.Equal(80, product.Info.Price);
            Assert.Equal("oak", Assert.Single(product.Specs).Value);

            // The inactive product has only is_active and ts in its info, and its spec is a single
            // object rather than an array, yet the mapper still yields one spec.
            var inactive = "{\"id\":8,\"info\":{\"is_active\":0,\"ts\":60},\"spec\":{\"id\":\"2\",\"value\":\"x\"}}";
            // Raising the discount to 120, above the base of 100, leaves the price at the base
            // 100, as asserted below.
            var list = mapper.ToObjectsList("[" + ActiveProduct.Replace("\"price_discount\":80", "\"price_discount\":120") + "," + inactive + "]");
            Assert.Equal(2, list.Count);
            Assert.Equal(100, list[0].Info.Price);
            Assert.False(list[1].Info.IsActive);
            Assert.Null(list[1].Info.Name);
            Assert.Single(list[1].Specs);
        }

        [Fact]
        public void DataSourceMapperReadsCategoriesAndSpecs()
        {
            var json = "{\"id\":2,\"info\":{\"ts\":10,\"is_active\":1,\"name\":\"Store\",\"logo\":\"l.png\"},\"category\":{\"ts\":11,\"struct\":[{\"id\":5,\"order\":1},{\"id\":6,\"order\":2}]},\"spec\":[{\"id\":\"url\",\"value\":\"http://a b\"},{\"id\":\"phone\",\"value\":\"123\"}]}";
            var source = new DataSourceJsonMapper().ToObject(json);
            Assert.Equal("Store", source.Info.Name);
            Assert.Equal(11, source.Category.Ts);
            Assert.Equal(new[] { 5, 6 }, source.Category.Struct.ConvertAll(c => c.ID));
            Assert.Equal(new[] { "url", "phone" }, source.Specs.ConvertAll(s => s.ID));

            // When the info is inactive, name, category and specs all come back null even though
            // the id is present.
            var inactive = new DataSourceJsonMapper().ToObject("{\"id\":3,\"info\":{\"ts\":12,\"is_active\":0}}");
            Assert.False(inactive.Info.IsActive);
            Assert.Null(inactive.Info.Name);
            Assert.Null(inactive.Category);
            Assert.Null(inactive.Specs);
        }
    }
}
