/*
 * Maps a category menu object into a CategoryMenuMapped. It reads id, ts and is_active from the
 * top level. For an active menu it also reads the name, the order and the child entries under
 * "category". Child entries use the same keys as the menu itself.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DraneNiaMappers.Mappers
{
    public class CategoriesMenuJsonMapper : JsonMapperAbs<CategoryMenuMapped>
    {
        public override CategoryMenuMapped ToObject(String jsonString)
        {
            JObject jObject = JObject.Parse(jsonString);
            CategoryMenuMapped item = new CategoryMenuMapped();

            item.Info.ID = jObject[JsonKeys.CategorieMenu.ID].Value<Int32>();
            item.UpdateTime = jObject[JsonKeys.CategorieMenu.UpdateTime].Value<Int32>();
            item.Info.IsActive = (jObject[JsonKeys.CategorieMenu.IsActive].Value<Int32>() == 1) ? true : false;

            // An inactive menu keeps Name null, Order 0 and Categories null.
            if (item.Info.IsActive)
            {
                item.Info.Name = jObject[JsonKeys.CategorieMenu.Name].Value<String>();
                item.Info.Order = jObject[JsonKeys.CategorieMenu.Order].Value<Int32>();

                JArray jaCategories;
                // When "category" holds a single object instead of an array, the cast throws and
                // the object is wrapped in a one-element array, so both shapes go through the same
                // loop. A missing key gives null here and leaves Categories null.
                try
                {
                    jaCategories = (JArray)jObject[JsonKeys.CategorieMenu.Category];
                }
                catch (Exception)
                {
                    jaCategories = new JArray();
                    jaCategories.Add(jObject[JsonKeys.CategorieMenu.Category]);
                }

                if (jaCategories != null)
                {
                    List<CategoryMenuMapped.Category> children = new List<CategoryMenuMapped.Category>();
                    JObject joItem;

                    int jChildID, jOrder;
                    bool jIsActive;
                    String jName;

                    foreach (JToken jaItem in jaCategories)
                    {
                        joItem = (JObject)jaItem;

                        jChildID = joItem[JsonKeys.CategorieMenu.ID].Value<Int32>();
                        jIsActive = (joItem[JsonKeys.CategorieMenu.IsActive].Value<Int32>() == 1) ? true : false;
                        jName = String.Empty;
                        // Inactive children keep an empty name and order 0. For example,
                        // {"id":7,"is_active":0} becomes Category(7, "", false, 0).
                        jOrder = 0;

                        if (jIsActive)
                        {
                            jName = joItem[JsonKeys.CategorieMenu.Name].Value<String>();
                            jOrder = joItem[JsonKeys.CategorieMenu.Order].Value<Int32>();
                        } 
                        
                        // Children keep the order of the payload array.
                        children.Add(new CategoryMenuMapped.Category(jChildID, jName, jIsActive, jOrder));
                    }

                    item.Categories = children;
                }

            }
            return item;
        }
    }
}
