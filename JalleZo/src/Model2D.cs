/*
 * Maps the Model2D table: a flat model for a product, with a size, a preview image and one
 * texture. It implements IModel alongside Model3D and ModelPseudo3D.
 */
using System;
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("Model2D")]
	public class Model2D : CSObject<Model2D, int>, IModel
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

		public string PreviewImageURL
		{
			get { return (string)GetField("PreviewImageURL"); }
			set { SetField("PreviewImageURL", value); }
		}

		/// <summary>
		/// Not stored; a fixed constant that tells callers holding an IModel which kind they have.
		/// </summary>
		[NotMapped]
		public ModelType Type
		{
			get { return ModelType.Model2D; }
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
		/// Any other Model2D counts as similar, whatever its fields hold. A null or a different
		/// model kind gives false.
		/// </summary>
		public bool IsSimilar(IModel model)
		{
			Model2D model2D = model as Model2D;
			if (model2D != null)
				return true;

			return false;
		}

		/// <summary>
		/// Explicit interface implementation that forwards IModel.Save to CoolStorage's own Save on
		/// this row.
		/// </summary>
		bool IModel.Save()
		{
			return Save();
		}
	}
}
