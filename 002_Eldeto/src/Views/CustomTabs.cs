namespace Eldeto.Views
{

	using System;

	using Android.Content;
	using Android.Text;
	using Android.Util;
	using Android.Views;
	using Android.Widget;
	using Eldeto.Utils;

#nullable enable

	public class TabEventArgs : EventArgs
	{
		public int TabId { set; get; }
	}

	/// <summary>
	/// Tab label with a single line, ending in an ellipsis, and a 48dp minimum height.
	/// </summary>
	public class TabView : TextView
	{
		public int ID { set; get; }

		public TabView(Context context) : base(context)
		{
			Initialize();
		}

		public TabView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public TabView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{
			// Dp values are converted to pixels, so the padding and height scale with screen
			// density.
			int padding = Converter.ConvertDpToPixel(8f);
			SetPadding(0, padding, 0, padding);
			SetTextSize(ComplexUnitType.Sp, 14f);
			SetSingleLine(true);
			SetTextColor(Resources!.GetColor(Resource.Color.tab_text));
			SetMinHeight(Converter.ConvertDpToPixel(48f));
			Gravity = GravityFlags.Center;
			Ellipsize = TextUtils.TruncateAt.End;
		}
	}
}
