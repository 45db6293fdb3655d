/*
 * Maps one data source search hit: the id comes from the top level, then the logo and the order
 * come from its nested "info" object.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;
using System;

namespace DraneNiaMappers.Mappers
{
    public class DataSourceSearchMapper : JsonMapperAbs<FoundDataSourceMapped>
    {
        public override FoundDataSourceMapped ToObject(String jsonString)
        {
            FoundDataSourceMapped mappedItem = new FoundDataSourceMapped();

            JObject jObject = JObject.Parse(jsonString);

            mappedItem.DataSourceID = jObject[JsonKeys.FoundData.DataSource.ID].Value<Int32>();

            // jObject is reused for the nested block, so the reads below look inside "info", which
            // must be present.
            jObject = (JObject)jObject[JsonKeys.FoundData.DataSource.Info.BlockName];

            mappedItem.PreviewUrl = jObject[JsonKeys.FoundData.DataSource.Info.PreviewURL].Value<String>();
            mappedItem.OrderNum = jObject[JsonKeys.FoundData.DataSource.Info.OrderNum].Value<Int32>();

            return mappedItem;
        }
    }
}
