/*
 * Maps one attribute JSON object into an AttributeMapped, and reads the nested details only for an
 * active attribute.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;
using System;

namespace DraneNiaMappers.Mappers
{
    public class AttributeJsonMapper : JsonMapperAbs<AttributeMapped>
    {
        public override AttributeMapped ToObject(String jsonString)
        {
            JObject jObject = JObject.Parse(jsonString);
            AttributeMapped item = new AttributeMapped();

            item.ID = jObject[JsonKeys.Attribute.ID].Value<Int32>();
            // Only the integer 1 counts as active; 0, 2 or any other number gives false.
            item.IsActive = (jObject[JsonKeys.Attribute.IsActive].Value<Int32>() == 1) ? true : false;

            // An inactive attribute carries its "ts" at the top level, so Info keeps the empty
            // instance made by the constructor.
            if (!item.IsActive)
            {
                item.TsInfo = jObject[JsonKeys.Attribute.Information.Ts].Value<Int32>();
            }
            else
            {
                JObject joNode = (JObject)jObject[JsonKeys.Attribute.Info];

                if (joNode != null)
                {
                    item.TsInfo = joNode[JsonKeys.Attribute.Information.Ts].Value<Int32>();
                    item.Info.Type = joNode[JsonKeys.Attribute.Information.Type].Value<Int32>();
                    item.Info.Name = joNode[JsonKeys.Attribute.Information.Name].Value<String>();
                    item.Info.Key = joNode[JsonKeys.Attribute.Information.Key].Value<String>();
                }
                else
                {
                    // An active attribute without "info" ends up with Info set to null and TsInfo
                    // left at 0.
                    item.Info = null;
                }
            }
            return item;
        }
    }
}
