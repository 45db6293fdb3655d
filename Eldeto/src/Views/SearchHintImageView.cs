/*
 * An ImageView carrying a hint id and type, which SearchHintsAdapter sets when binding and reads
 * back on click.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Eldeto.Views
{

	#nullable enable

	public class SearchHintImageView : ImageView
    {
        public int HintID { set; get; }
        public string? HintType { set; get; }

        public SearchHintImageView(Context context, IAttributeSet attr):
            base(context, attr)
        {
        }
    }
}
