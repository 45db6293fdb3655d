/*
 * Maps the ModelPseudo3D table: a product model drawn from six flat textures, one for each face of
 * a box with width, height and depth. It implements IModel like Model2D and Model3D. Its
 * similarity test, like Model2D's, looks only at the type.
 */
using System;
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("ModelPseudo3D")]
	public class ModelPseudo3D : CSObject<ModelPseudo3D, int>, IModel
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

		/// <summary>
		/// Not stored; this constant tells callers that hold an IModel which of the three kinds
		/// this is.
		/// </summary>
		[NotMapped]
		public ModelType Type
		{
			get { return ModelType.ModelPseudo3D; }
		}

		/// <summary>
		/// The six face textures (left, right, top, bottom, front, rear) are separate columns, each
		/// read and written independently.
		/// </summary>
		public string LeftTextureURL
		{
			get { return (string)GetField("LeftTextureURL"); }
			set { SetField("LeftTextureURL", value); }
		}

		public string RightTextureURL
		{
			get { return (string)GetField("RightTextureURL"); }
			set { SetField("RightTextureURL", value); }
		}

		public string TopTextureURL
		{
			get { return (string)GetField("TopTextureURL"); }
			set { SetField("TopTextureURL", value); }
		}

		public string BottomTextureURL
		{
			get { return (string)GetField("BottomTextureURL"); }
			set { SetField("BottomTextureURL", value); }
		}

		public string FrontTextureURL
		{
			get { return (string)GetField("FrontTextureURL"); }
			set { SetField("FrontTextureURL", value); }
		}

		public string RearTextureURL

		{
			get { return (string)GetField("RearTextureURL"); }
			set { SetField("RearTextureURL", value); }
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
		/// Any other ModelPseudo3D is similar regardless of its textures or size; null or another
		/// model kind gives false.
		/// </summary>
		public bool IsSimilar(IModel model)
		{
			ModelPseudo3D model3D = model as ModelPseudo3D;
			if (model3D != null)
				return true;

			return false;
		}

		/// <summary>
		/// Explicit interface implementation that forwards to CoolStorage's Save, so code holding
		/// only an IModel can persist this row.
		/// </summary>
		bool IModel.Save()
		{
			return Save();
		}
	}
}
