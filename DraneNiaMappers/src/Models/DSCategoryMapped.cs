/*
 * Holds a data source category: its id, an Info part that the constructor creates empty, and a
 * Struct that stays null until a mapper assigns it.
 */
using System;
using System.Collections.Generic;

namespace DraneNiaMappers.Models
{
    public class DSCategoryMapped
    {
        public int ID { get; set; }

        public Information Info;
        public Structure Struct;

        public DSCategoryMapped()
        {
            Info = new Information();
        }

        public class Information
        {
            public String Name { get; set; }
            public int Order { get; set; }
            public Boolean IsActive { get; set; }
            public int TsInfo { get; set; }
            public int CategoryID { get; set; }
        }

        public class Structure
        {
            public Int32 Ts { get; set; }
            public List<Relation> Relations;

            public Structure()
            {
                // Starts empty so the mapper can append relations in payload order.
                Relations = new List<Relation>();
            }

            public class Relation
            {
                public int Child { get; set; }
                public int Lvl { get; set; }

                /// <summary>
                /// Takes the values of the entry's "child" and "lvl" keys.
                /// </summary>
                public Relation(int ch, int l)
                {
                    Child = ch;
                    Lvl = l;
                }
            }
        }
    }
}
