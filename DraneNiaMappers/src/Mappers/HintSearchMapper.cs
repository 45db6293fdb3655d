/*
 * Maps one search hint JSON object to a SearchHintsMapped by reading three top-level keys: an
 * integer ID, a string type and a string name. Parsing throws when the text is not a JSON object.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;

namespace DraneNiaMappers.Mappers
{
    public class HintSearchMapper : JsonMapperAbs<SearchHintsMapped>
    {
        public override SearchHintsMapped ToObject(string jsonString)
        {
            var hintSearchMapped = new SearchHintsMapped();
            JObject parsedJson = JObject.Parse(jsonString);
            hintSearchMapped.ID = parsedJson[JsonKeys.SearchHint.ID].Value<int>();
            hintSearchMapped.Type = parsedJson[JsonKeys.SearchHint.Type].Value<string>();
            hintSearchMapped.Name = parsedJson[JsonKeys.SearchHint.Name].Value<string>();
            return hintSearchMapped;
        }
    }

}
