/*
 * Binds found products into grid cells that show a title and a network preview image, with a book
 * drawable as the default image. Cells are created once through the base adapter and reused
 * through the ViewHolder kept in the view's Tag. A cell is rebound only when its cached product id
 * differs from the item at the requested position. Rebinding sets the text and requests the image.
 */
namespace Eldeto.Adapters
{
    using System.Collections.Generic;
    using Android.Content;
    using Android.Views;
    using Android.Widget;
    using DraneNiaNetwork;
    using Eldeto.Adapters;



#nullable enable

    public class SearchProductAdapter : BaseAdapter<ProductInfo>
    {
		/// <summary>
		/// Cell layout resource returned to the base class by GetIdConvertView.
		/// </summary>
		int idProductLayout = Resource.Layout.search_found_product_item;

		#region implementation

		private class ViewHolder : Java.Lang.Object
        {
            /// <summary>
            /// ProductID last shown in the cell. The -1 start value makes the first bind always
            /// run.
            /// </summary>
            public int id = -1;
            public Com.Android.Volley.Toolbox.NetworkImageView? imageViewPreview;
			public TextView? textViewTitle;

        };

        public SearchProductAdapter(Context context, List<ProductInfo> list) : base(context, list)
        {}

		protected override int GetIdConvertView()
		{
			return this.idProductLayout;
		}

        public override View GetView(int position, View? convertView, ViewGroup? parent)
        {
			ViewHolder? holder = null;
			if (convertView == null)
			{
				convertView = this.GetConvertView();
				if (convertView != null)
				{
					holder = new ViewHolder();

					holder.textViewTitle = convertView.FindViewById<TextView>(Resource.Id.itemCaption);

					holder.imageViewPreview = convertView.FindViewById<Com.Android.Volley.Toolbox.NetworkImageView>(Resource.Id.itemPreview);
                    holder.imageViewPreview.SetDefaultImageResId(Resource.Drawable.book2);

					convertView.Tag = holder;
				}
			}
			else
			{
				holder = (ViewHolder?)convertView.Tag;
			}


			if (holder != null)
			{
				ProductInfo? currentItem = GetItem(position);

				int id = currentItem!.ProductID;

				// For example, a cell reused for ProductID 40 while it already shows 40 keeps its
				// title and makes no image request.
				if (currentItem != null && holder.id != id)
				{
					holder.id = id;

					holder.textViewTitle!.Text = currentItem.Name;
					// The relative PreviewUrl goes through MediaLoader.UrlFromRelativePath before
					// the shared Volley loader from ImageLoadManager fetches it.
					holder.imageViewPreview!.SetImageUrl(MediaLoader.UrlFromRelativePath(currentItem.PreviewUrl!),
                                                        Eldeto.Content.ImageLoadManager.GetInstance().Loader);
				}
			}

            return convertView!;
        }
		#endregion
    }

#nullable enable

}
