/*
 * Binds data-source search results into list rows that show only a network preview image. A new
 * row comes from the base adapter's GetConvertView, and its NetworkImageView is looked up once and
 * given a video drawable as the default image. A ViewHolder is then stored in the row's Tag, and
 * recycled rows get the holder back from there. The holder remembers the id it last bound, so an
 * image request is issued only when the row has to show a different data source.
 */
namespace Eldeto.Adapters
{
    using System.Collections.Generic;

    using Android.Content;
    using Android.Views;

    using DraneNiaNetwork;

	public class SearchDataSourceAdapter : BaseAdapter<DataSourceInfo>
    {

        /// <summary>
        /// Layout resource handed to the base class through GetIdConvertView.
        /// </summary>
        int idStoreItem = Resource.Layout.search_datasourece_item;

        #region implementation

        /// <summary>
        /// Derives from Java.Lang.Object because View.Tag can only hold Java objects.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            /// <summary>
            /// DataSourceID last bound into this row. The initial -1 makes the first bind run.
            /// </summary>
            public int id = -1;
            public Com.Android.Volley.Toolbox.NetworkImageView? imageViewPreview;
        };

        public SearchDataSourceAdapter(Context context, List<DataSourceInfo> list) : base(context, list)
            {
        }

		protected override int GetIdConvertView()
		{
			return this.idStoreItem;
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
					holder.imageViewPreview = convertView.FindViewById<Com.Android.Volley.Toolbox.NetworkImageView>(Resource.Id.itemPreview);
                    holder.imageViewPreview.SetDefaultImageResId(Resource.Drawable.video2);
					convertView.Tag = holder;
				}
			}
			else
			{
				holder = (ViewHolder?)convertView.Tag;
			}

			if (holder != null)
			{
				int id;
				DataSourceInfo? currentItem = GetItem (position);
                
                id = currentItem!.DataSourceID;

				// A recycled row already showing this DataSourceID keeps its image and starts no
				// new request. For example, a row last bound to id 7 and asked for id 7 again is
				// left alone.
				if (holder.id != id)
					{
					holder.id = id;

                    string path = currentItem.PreviewUrl!;
                    Com.Android.Volley.Toolbox.NetworkImageView imageView = holder.imageViewPreview!;
                    imageView.SetImageUrl(MediaLoader.UrlFromRelativePath(path), Eldeto.Content.ImageLoadManager.GetInstance().Loader);
				}
			}

            return convertView!;
        }
		#endregion
    }
}
