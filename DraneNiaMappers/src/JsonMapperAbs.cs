/*
 * Base class for the mappers. Each subclass supplies ToObject for a single JSON object, and
 * ToObjectsList builds on it to turn either an array of such objects or one lone object into a
 * list.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DraneNiaMappers
{
    public abstract class JsonMapperAbs<T> : IJsonToObjectMapper<T>
    {
        public abstract T ToObject(String jsonString);

        /// <summary>
        /// Returns null for a null or empty string, and otherwise always returns a list.
        /// </summary>
        public List<T> ToObjectsList(String jsonString)
        {
            if (jsonString == null || jsonString.Equals(""))
            {
                return null;
            }

            List<T> listResult = new List<T>();
            JArray jArr;
            JObject jObj;
            try
            {
                // Array input gives one call to ToObject per element, with each element passed
                // back as its own JSON text.
                jArr = JArray.Parse(jsonString.Trim());
            }
            catch (Exception)
            {
                // If the text is not an array, it is parsed as one object, so "{...}" yields a
                // list holding just that one result.
                jObj = JObject.Parse(jsonString.Trim());
                listResult.Add(ToObject(jObj.ToString()));
                return listResult;
            }

            int i, iLen;
            T item;
            for (i = 0, iLen = jArr.Count; i < iLen; ++i)
            {
                item = ToObject(jArr[i].ToString());
                // Elements that ToObject maps to null are left out of the list.
                if (item != null)
                {
                    listResult.Add(item);
                }
            }

            return listResult;
        }
    }
}
