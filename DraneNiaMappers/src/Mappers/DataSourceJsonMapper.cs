/*
 * Maps a data source object into a DataSourceMapped in three independent steps: the "info" block,
 * the "category" block with its ordered category list, and the "spec" entries. When a block is
 * absent, its part stays null: Info is set to null, while Category and Specs are never created.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DraneNiaMappers.Mappers
{
    public class DataSourceJsonMapper : JsonMapperAbs<DataSourceMapped>
    {
        public override DataSourceMapped ToObject(String jsonString)
        {
            JObject jObject = JObject.Parse(jsonString);
            DataSourceMapped item = new DataSourceMapped();

            item.ID = jObject[JsonKeys.DataSource.ID].Value<Int32>();

            JObject joInfo = (JObject)jObject[JsonKeys.DataSource.Info];

            if (joInfo != null)
            {
                item.Info.Ts = joInfo[JsonKeys.DataSource.Information.Ts].Value<Int32>();
                // Only 1 means active. Name and logo are read only in that case, and logo fills
                // PreviewUrl.
                item.Info.IsActive = (joInfo[JsonKeys.DataSource.Information.IsActive].Value<Int32>() == 1) ? true : false;

                if (item.Info.IsActive)
                {
                    item.Info.Name = joInfo[JsonKeys.DataSource.Information.Name].Value<String>();
                    item.Info.PreviewUrl = joInfo[JsonKeys.DataSource.Information.Logo].Value<String>();
                }
            }
            else
            {
                item.Info = null;
            }

            JObject joCategory = (JObject)jObject[JsonKeys.DataSource.Category];
            JArray jaCategoryTree;
            int s;
            if (joCategory != null)
            {
                item.Category = new DataSourceMapped.Categories();
                item.Category.Ts = joCategory[JsonKeys.DataSource.Categories.Ts].Value<Int32>();
                // The category list of this block sits under "struct" and must be present whenever
                // the block is.
                jaCategoryTree = (JArray)joCategory[JsonKeys.DataSource.Categories.Tree];

                for (s = 0; s < jaCategoryTree.Count; s++)
                {
                    // Each entry becomes Category(id, order) in array order; for example
                    // {"id":3,"order":1} becomes Category(3, 1).
                    item.Category.Struct.Add(new DataSourceMapped.Categories.Category(
                        jaCategoryTree[s][JsonKeys.DataSource.Categories.Category.ID].Value<Int32>(),
                        jaCategoryTree[s][JsonKeys.DataSource.Categories.Category.Order].Value<Int32>()
                        ));
                }
            }

            JArray jaSpecs;
            // A single spec object instead of an array makes the cast throw, and the object is
            // then wrapped in a one-element array so the loop below handles both shapes. A missing
            // "spec" key leaves jaSpecs null and Specs unset.
            try
            {
                jaSpecs = (JArray)jObject[JsonKeys.DataSource.Specs];
            }
            catch (Exception)
            {
                jaSpecs = new JArray();
                jaSpecs.Add(jObject[JsonKeys.DataSource.Specs]);
            }

            if (jaSpecs != null)
            {
                List<SpecMapped> specList = new List<SpecMapped>();

                for (int i = 0; i < jaSpecs.Count; i++)
                {
                    // Spec ids and values are both read as strings, in array order.
                    specList.Add(new SpecMapped(
                        jaSpecs[i][JsonKeys.Spec.ID].Value<String>(),
                        jaSpecs[i][JsonKeys.Spec.Val].Value<String>()
                        ));
                }
                item.Specs = specList;
            }

            return item;
        }
    }
}
