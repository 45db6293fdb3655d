/*
 * A TextView inflated from layout attributes that also carries a menu category id as a settable
 * property.
 */
using System.Xml.Serialization;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using JalleZo;
using Eldeto.Utils;

namespace Eldeto.Views
{
	public class MenuTextView: TextView
	{
		public int CategoryID
        {
            get;
            set;
        }
	    
		public MenuTextView(Context context, IAttributeSet attr): base(context, attr)
		{			
		}
	}
}
