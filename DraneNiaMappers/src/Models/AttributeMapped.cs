/*
 * Holds a mapped attribute. Info is created by the constructor so AttributeJsonMapper can fill it,
 * and that mapper sets it to null for an active attribute without an info block.
 */
using System;

namespace DraneNiaMappers.Models
{
    public class AttributeMapped
    {
        public int ID { get; set; }
        public bool IsActive { get; set; }
        public int TsInfo { get; set; }

        public Information Info;

        public AttributeMapped()
        {
            Info = new Information();
        }

        public class Information
        {
            public String Name { get; set; }
            public int Type { get; set; }
            public String Key { get; set; }
        }
    }
}
