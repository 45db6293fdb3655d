/*
 * Parses a specs JSON record into a SpecsMapped holding a timestamp and a list of attribute-value
 * pairs, one pair per element of the info array, in array order.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;

namespace DraneNiaMappers.Mappers
{
    public class SpecsJsonMapper : JsonMapperAbs<SpecsMapped>
    {
        public override SpecsMapped ToObject(string jsonString)
        {
            JObject allData = JObject.Parse(jsonString);
            SpecsMapped specsResult = new SpecsMapped();

            specsResult.Ts = allData[JsonKeys.Specs.Ts].Value<int>();
            JArray infoData = (JArray)allData[JsonKeys.Specs.Info];
            for (int i = 0; i < infoData.Count; i++)
            {
                // The attribute is read as an integer and the value as a string.
                specsResult.Info.Add(new SpecsMapped.Information(infoData[i][JsonKeys.Specs.Information.Attr].Value<int>(), infoData[i][JsonKeys.Specs.Information.Val].Value<string>()));
            }
            return specsResult;
        }
    }
}
