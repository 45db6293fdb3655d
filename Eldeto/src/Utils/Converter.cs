/*
 * Converts between density-independent pixels and pixels using the system display density,
 * truncating the result to an integer.
 */
using System;
using Android.Content.Res;

namespace Eldeto.Utils
{
	public class Converter
	{
		public static int ConvertDpToPixel(float dp){
			Resources resources = Resources.System;
			float logicalDensity = resources.DisplayMetrics.Density;
			int px = (int) (dp * logicalDensity); 
			return px;
		}
		public static int ConvertPixelsToDp(float px, Android.Content.Context context){
			Resources resources = Resources.System;
			float logicalDensity = resources.DisplayMetrics.Density;
			// For example, 25 px at density 1.5 gives 16.67, which becomes 16.
			int dp = (int) (px / logicalDensity);
			return dp;
		}
	}
}
