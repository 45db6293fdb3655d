/*
 * Holds one product search hit: its id, name, preview image URL and order number.
 */
using System;

namespace DraneNiaMappers.Models
{
    public class FoundProductMapped
    {
        public int ProductID { get; set; }
        public String Name { get; set; }
        public String PreviewUrl { get; set; }
        public int OrderNum { get; set; }
    }
}
