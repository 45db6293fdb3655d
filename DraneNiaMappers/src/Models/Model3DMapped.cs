/*
 * Holds a 3D model with its size, depth, geometry file URL, texture URL and preview image.
 */
using System;

namespace DraneNiaMappers.Models
{
    public class Model3DMapped : IModelMapped
    {
        public String PreviewImg { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public int Depth { get; set; }
        /// <summary>
        /// Type has no setter and always reports Model3D.
        /// </summary>
        public ModelTypeMapped Type
        {
            get { return ModelTypeMapped.Model3D; }
        }

        public String ModelFileURL { get; set; }
        public String TextureURL { get; set; }
    }
}
