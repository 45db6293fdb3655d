/*
 * Event data that carries a captured screenshot bitmap to event handlers.
 */
using System;
using Android.Graphics;

namespace Eldeto
{
	public class OnScreenshotArgs:EventArgs
	{
		public Bitmap screenshot;
		public OnScreenshotArgs(Bitmap image)
		{
			screenshot = image;
		}
	}
}
