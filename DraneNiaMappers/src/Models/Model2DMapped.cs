/*
 * Holds a flat 2D model: its size, one texture URL and a preview image.
 */
using System;

namespace DraneNiaMappers.Models
{
    public class Model2DMapped : IModelMapped
    {
        public int Height { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// Type has no setter and always reports Model2D.
        /// </summary>
        public ModelTypeMapped Type
        {
            get { return ModelTypeMapped.Model2D; }
        }

        public String TextureURL { get; set; }

        public String PreviewImg { get; set; }
    }
}
