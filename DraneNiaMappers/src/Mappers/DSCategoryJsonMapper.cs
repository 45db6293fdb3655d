/*
 * Maps a data source category object into a DSCategoryMapped in two independent parts. The first
 * is the "info" block, which gives the name, order and parent category of an active entry. The
 * second is the "struct" block with its list of child relations.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;
using System;

namespace DraneNiaMappers.Mappers
{
    public class DSCategoryJsonMapper : JsonMapperAbs<DSCategoryMapped>
    {
        public override DSCategoryMapped ToObject(String jsonString)
        {
            JObject jObject = JObject.Parse(jsonString);
            DSCategoryMapped item = new DSCategoryMapped();

            item.ID = jObject[JsonKeys.DSCategory.ID].Value<Int32>();

            JObject joInfo = (JObject)jObject[JsonKeys.DSCategory.Info];

            if (joInfo != null)
            {
                // Only 1 means active. The ts value is read whatever the flag, but name, order and
                // category id are read only when the entry is active.
                item.Info.IsActive = (joInfo[JsonKeys.DSCategory.Information.IsActive].Value<Int32>() == 1) ? true : false;
                item.Info.TsInfo = joInfo[JsonKeys.DSCategory.Information.Ts].Value<Int32>();

                if (item.Info.IsActive)
                {
                    item.Info.Name = joInfo[JsonKeys.DSCategory.Information.Name].Value<String>();
                    item.Info.Order = joInfo[JsonKeys.DSCategory.Information.Order].Value<Int32>();
                    item.Info.CategoryID = joInfo[JsonKeys.DSCategory.Information.Category].Value<Int32>();
                }    
            }
            else
            {
                // Without an info block, Info becomes null rather than an empty instance.
                item.Info = null;
            }


            JObject joStruct = (JObject)jObject[JsonKeys.DSCategory.Struct];

            // Struct is created only here, so it stays null when the payload has no "struct"
            // block; when the block is present, its "tree" array is required.
            if (joStruct != null)
            {
                item.Struct = new DSCategoryMapped.Structure();

                item.Struct.Ts = joStruct[JsonKeys.DSCategory.Structure.Ts].Value<Int32>();

                JArray jaTree = (JArray)joStruct[JsonKeys.DSCategory.Structure.Relations];
                // Relations keep the array order; an entry {"child":12,"lvl":2} becomes
                // Relation(12, 2).
                for (int j = 0; j < jaTree.Count; j++)
                {
                    item.Struct.Relations.Add(new DSCategoryMapped.Structure.Relation(
                        jaTree[j][JsonKeys.DSCategory.Structure.Relation.Child].Value<Int32>(),
                        jaTree[j][JsonKeys.DSCategory.Structure.Relation.Lvl].Value<Int32>()
                        ));
                }
            }

            return item;
        }
    }
}
