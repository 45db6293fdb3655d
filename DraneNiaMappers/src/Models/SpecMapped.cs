/*
 * Holds one spec entry, whose id and value are both strings, as DataSourceJsonMapper reads them
 * from "id" and "value".
 */
using System;

namespace DraneNiaMappers.Models
{
    public class SpecMapped
    {
        public String ID { get; set; }
        public String Value { get; set; }

        public SpecMapped(String id, String value)
        {
            ID = id;
            Value = value;
        }
    }
}
