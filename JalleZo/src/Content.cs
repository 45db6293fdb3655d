/*
 * Defines the numbered model kinds and the contract each model implements: identity, size and
 * status fields, an owning product, a read-only kind, comparison and saving.
 */
using System;

namespace JalleZo
{
    public enum ModelType {
        Model3D = 1,
        Model2D = 2,
        Earth = 3,
        Mars = 4,
        ModelPseudo3D = 5
    }

    public interface IModel
    {
        int ModelID { get; set; }

        bool Active { get; set; }

        int Height { get; set; }

        int Width { get; set; }

        /// <summary>
        /// Type has no setter, so each implementation fixes its own kind.
        /// </summary>
        ModelType Type { get; }

        int UpdateTime { get; set; }

        Product Product { get; set; }

        string PreviewImageURL { get; set; }

        bool IsSimilar(IModel model);

        bool Save();
    }
}
