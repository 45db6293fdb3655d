/*
 * Holds a timestamp and a list of attribute and value pairs; the list starts empty and grows
 * through the Information constructor.
 */
using System;
using System.Collections.Generic;

namespace DraneNiaMappers.Models
{
    public class SpecsMapped
    {
        public List<Information> Info;
        public Int32 Ts { get; set; }

        public SpecsMapped()
        {
            Info = new List<Information>();
        }

        public class Information
        {
            /// <summary>
            /// Attr is an Int32 here, while SpecMapped keeps its ids as strings.
            /// </summary>
            public Int32 Attr { get; set; }
            public String Val { get; set; }

            public Information(Int32 attr, String val)
            {
                Attr = attr;
                Val = val;
            }
        }
    }
}
