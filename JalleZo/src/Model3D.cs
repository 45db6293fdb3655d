/*
 * Maps the Model3D table: a three-dimensional model for a product, with width, height, depth, a
 * preview image, a model file and a texture. It implements IModel, and it is the one model kind
 * whose similarity test compares data.
 */
using System;
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("Model3D")]
	public class Model3D : CSObject<Model3D, int>, IModel
	{
		public int ModelID
		{
			get { return (int)GetField("ModelID"); }
			set { SetField("ModelID", value); }
		}

		public bool Active
		{
			get { return (bool)GetField("Active"); }
			set { SetField("Active", value); }
		}

		public int Height
		{
			get { return (int)GetField("Height"); }
			set { SetField("Height", value); }
		}

		public int Width
		{
			get { return (int)GetField("Width"); }
			set { SetField("Width", value); }
		}

		public int Depth

		{
			get { return (int)GetField("Depth"); }
			set { SetField("Depth", value); }
		}

		public string PreviewImageURL
		{
			get { return (string)GetField("PreviewImageURL"); }
			set { SetField("PreviewImageURL", value); }
		}

		[NotMapped]
		public ModelType Type
		{
			get { return ModelType.Model3D; }
		}

		public string ModelFileURL
		{
			get { return (string)GetField("ModelFileURL"); }
			set { SetField("ModelFileURL", value); }
		}

		public string TextureURL
		{
			get { return (string)GetField("TextureURL"); }
			set { SetField("TextureURL", value); }
		}

		public int UpdateTime
		{
			get { return (int)GetField("UpdateTime"); }
			set { SetField("UpdateTime", value); }
		}

		[ManyToOne]
		public Product Product
		{
			get { return (Product)GetField("Product"); }
			set { SetField("Product", value); }
		}

		/// <summary>
		/// Similar only when the other model is also a Model3D and its ModelFileURL string is
		/// equal. For example, two models pointing at the same file match even if their sizes or
		/// textures differ; two null URLs also count as equal.
		/// </summary>
		public bool IsSimilar(IModel model)
		{
			Model3D model3D = model as Model3D;
			if (model3D != null && ModelFileURL == model3D.ModelFileURL)
				return true;

			return false;
		}

		/// <summary>
		/// Forwards IModel.Save to CoolStorage's Save for this row.
		/// </summary>
		bool IModel.Save()
		{
			return Save();
		}

	}
}
