// Stand-in for Volley's com.android.volley.toolbox.NetworkImageView (Xamarin binding
// Com.Android.Volley.Toolbox.NetworkImageView): an ImageView that shows the image at a URL,
// loaded through an ImageLoader.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Com.Android.Volley.Toolbox
{
    /// <summary>
    /// Shows its default image until the image at its URL arrives; a new URL drops the load of
    /// the previous one, so a recycled list row never gets an older row's image.
    /// </summary>
    public class NetworkImageView : ImageView
    {
        string url;
        int defaultImageId;
        Request loading;

        public NetworkImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public void SetDefaultImageResId(int defaultImage)
        {
            defaultImageId = defaultImage;
        }

        /// <summary>
        /// Starts loading the image at the URL, unless it is the URL already shown or loading; an
        /// empty URL shows the default image only.
        /// </summary>
        public void SetImageUrl(string url, ImageLoader imageLoader)
        {
            if (url == this.url)
                return;

            if (loading != null)
                loading.Cancel();
            this.url = url;
            loading = null;

            if (defaultImageId != 0)
                SetImageResource(defaultImageId);
            else
                SetImageBitmap(null);

            if (!string.IsNullOrEmpty(url))
                loading = imageLoader.Get(url, SetImageBitmap);
        }
    }
}
