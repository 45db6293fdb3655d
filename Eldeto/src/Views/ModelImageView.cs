/*
 * A Volley NetworkImageView that also carries an integer ModelID set by callers.
 */
using Com.Android.Volley.Toolbox;
using Android.Content;
using Android.Util;

namespace Eldeto.Views
{
	public class ModelImageView:NetworkImageView
	{
		public int ModelID { get; set; }
		public ModelImageView(Context context, IAttributeSet attr):base(context, attr){
		}
	}
}
