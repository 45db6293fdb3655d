/*
 * Holds a box-shaped model with one texture URL for each face, plus its size, depth and preview
 * image.
 */
using System;

namespace DraneNiaMappers.Models
{
    public class ModelPs3DMapped : IModelMapped
    {
        public int Height { get; set; }
        public int Width { get; set; }

        #region fromBase
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike Model2DMapped and Model3DMapped, Type has a setter here and holds the enum's
        /// default value until it is assigned.
        /// </summary>
        public ModelTypeMapped Type
        {
            get;
            set;
        }

        /// <summary>
        /// IsActive is an int here, while ModelBaseMapped uses a Boolean.
        /// </summary>
        public int IsActive
        {
            get;
            set;
        }

        public int Ts
        {
            get;
            set;
        }
        #endregion

        public int Depth { get; set; }
        public String LeftTextureURL { get; set; }
        public String RightTextureURL { get; set; }
        public string TopTextureURL { get; set; }
        public String BottomTextureURL { get; set; }
        public String FrontTextureURL { get; set; }
        public String RearTextureURL { get; set; }
        public String PreviewImg { get; set; }


    }
}
