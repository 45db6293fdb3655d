/*
 * Holds a data source. The constructor creates its Info part, while Category and Specs stay null
 * until DataSourceJsonMapper finds their blocks.
 */
using System;
using System.Collections.Generic;

namespace DraneNiaMappers.Models
{
    public class DataSourceMapped
    {
        public int ID { get; set; }

        public Information Info;
        public Categories Category;
        public List<SpecMapped> Specs;

        public DataSourceMapped()
        {
            Info = new Information();
        }

        public class Information
        {
            public String Name { get; set; }
            public String PreviewUrl { get; set; }
            public Boolean IsActive { get; set; }
            public Int32 Ts { get; set; }
            public int Order { get; set; }
        }

        public class Categories
        {
            public Int32 Ts { get; set; }
            public List<Category> Struct { get; set; }

            public Categories()
            {
                // Starts empty so the mapper can append category entries in the order of the
                // payload.
                Struct = new List<Category>();
            }

            public class Category
            {
                public int ID { get; set; }
                public int Order { get; set; }

                /// <summary>
                /// Takes the values of an entry's "id" and "order" keys.
                /// </summary>
                public Category(int id, int order)
                {
                    ID = id;
                    Order = order;
                }
            }
        }
    }
}
