/*
 * Holds the fields shared by every model record, with the kind-specific part kept in model.
 */
using System;

namespace DraneNiaMappers.Models
{
    public class ModelBaseMapped
    {
        public int ID { get; set; }
        public Boolean IsActive { get; set; }
        public int Ts { get; set; }
        public IModelMapped model;
    }
}
