/*
 * A TextView carrying an extra integer Position; its two-argument constructor lets layout XML
 * inflate it.
 */
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Android.Util;

namespace Eldeto.Views
{
    public class DSTextView :TextView
    {
        public int Position { get; set; }

        public DSTextView(Context context, IAttributeSet attr)
            : base(context, attr)
        {
        }
    }
}
