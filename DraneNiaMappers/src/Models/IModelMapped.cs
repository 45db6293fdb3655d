namespace DraneNiaMappers.Models
{
    /// <summary>
    /// Shared size and preview data of 2D, 3D and pseudo-3D display models.
    /// </summary>
    public interface IModelMapped
    {
        int Height
        {
            get;
            set;
        }
        int Width
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only, so each implementation fixes its own kind.
        /// </summary>
        ModelTypeMapped Type
        {
            get;
        }

        string PreviewImg
        {
            get;
            set;
        }

    }
    public enum ModelTypeMapped {
        /// <summary>
        /// These values match the integer codes in the service JSON.
        /// </summary>
        Model3D = 1, Model2D = 2, ModelPseudo3D = 5
    }
}
