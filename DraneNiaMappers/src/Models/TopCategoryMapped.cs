/*
 * Flat record of a top category. Its properties line up with the JsonKeys.TopCategory keys, with
 * UpdateTime for "ts" and PreviewUrl for "logo".
 */
using System;

namespace DraneNiaMappers.Models
{
    public class TopCategoryMapped
    {
        public Int32 ID { get; set; }
        public Int32 UpdateTime { get; set; }
        public Boolean IsActive { get; set; }
        public String Name { get; set; }
        public Int32 Order { get; set; }
        public String PreviewUrl { get; set; }
        public String Desc { get; set; }
    }
}
