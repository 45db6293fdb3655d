/*
 * Maps one category JSON record to a TopCategoryMapped. ID, update time and active flag are always
 * read. Name, description, preview URL and order are read only for active categories, so inactive
 * ones leave those fields unset.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;

namespace DraneNiaMappers.Mappers
{
    public class TopCategoryJsonMapper : JsonMapperAbs<TopCategoryMapped>
    {
        public override TopCategoryMapped ToObject(string jsonString)
        {
            var jsonObject = JObject.Parse(jsonString);
            var resultTopCategory = new TopCategoryMapped();

            resultTopCategory.ID = jsonObject[JsonKeys.TopCategory.ID].Value<int>();
            resultTopCategory.UpdateTime = jsonObject[JsonKeys.TopCategory.UpdateTime].Value<int>();
            // Only the integer 1 counts as active; any other number gives false and skips the
            // descriptive fields.
            resultTopCategory.IsActive = jsonObject[JsonKeys.TopCategory.IsActive].Value<int>() == 1 ? true : false;
            if (resultTopCategory.IsActive)
            {
                resultTopCategory.Name = jsonObject[JsonKeys.TopCategory.Name].Value<string>();
                resultTopCategory.Desc = jsonObject[JsonKeys.TopCategory.Desc].Value<string>();
                resultTopCategory.PreviewUrl = jsonObject[JsonKeys.TopCategory.PreviewUrl].Value<string>();
                resultTopCategory.Order = jsonObject[JsonKeys.TopCategory.Order].Value<int>();
            }
            return resultTopCategory;
        }


    }
}
