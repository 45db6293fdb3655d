/*
 * Holds a product: its id, an Info part created by the constructor, and a spec list that stays
 * null until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace DraneNiaMappers.Models
{
    public class ProductMapped
    {
        public Int32 ID { get; set; }

        public Information Info;
        public List<SpecMapped> Specs;

        public ProductMapped()
        {
            // Info is created up front so its properties can be set right after construction.
            Info = new Information();
        }

        public class Information
        {
            public String Name { get; set; }
            public String PreviewUrl { get; set; }
            public int Category { get; set; }
            public String Article { get; set; }
            public Boolean IsActive { get; set; }
            public int Ts { get; set; }
            /// <summary>
            /// ModelType is stored as a plain int rather than as a ModelTypeMapped value.
            /// </summary>
            public int ModelType { get; set; }
            public int Order { get; set; }
            public Double Price { get; set; }
        }
    }
}
