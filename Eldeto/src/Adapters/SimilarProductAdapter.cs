/*
 * Fills a grid with the active products of the current product's category and outlines the product
 * that is currently selected. Products are loaded once into a fetched-result manager, which backs
 * Count, GetItem and position lookup; later product changes only swap the selected id and redraw.
 * Rows use a view holder that remembers which product and selection state it last showed, so
 * recycled rows skip repeated image loads and background changes.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using JalleZo;
using Vici.CoolStorage;
using Com.Android.Volley.Toolbox;
using Eldeto.Content;
using DraneNiaNetwork;

namespace Eldeto.Adapters
{
	public class SimilarProductAdapter : BaseAdapter<Product>, IFetchedResultManagerListener
	{
		Product curProduct;
		Drawable defDrawable, orangeDrawable;
		private int mProductId;
		FetchedResultManager<Product> dataManager;
		View selectedView;

		private int idSimProductLayout = Resource.Layout.simproduct_listitem;

		#region ViewHolder

		private class ViewHolder : Java.Lang.Object
		{
			public NetworkImageView imageViewPreview;
			public TextView textViewTitle;
			public bool IsSelected; 
			public int id=-1;
		}
		#endregion

		/// <summary>
		/// The manager's change callbacks are empty, so the grid refreshes only through Update and
		/// NotifyDataSetChanged.
		/// </summary>
		public void InsertObject (int index)
		{
		}
		public void UpdateObject (int index)
		{
		}
		public void RemoveObject (int index)
		{
		}	
		public void MoveObject (int fromIndex, int toIndex)
		{
		}
		protected override int GetIdConvertView ()
		{
			return idSimProductLayout;
		}

		/// <summary>
		/// Both border drawables are loaded once here and shared by every row; Update runs at once
		/// so the product list is loaded before the grid first asks for Count.
		/// </summary>
		public SimilarProductAdapter (Context context, Product product) : base (context)
		{
			defDrawable = context.Resources.GetDrawable (Resource.Drawable.border_image_div_ar_for_sim_product);
			orangeDrawable = context.Resources.GetDrawable (Resource.Drawable.border_image_div_ar_for_sim_product_selected);
			curProduct = product;
			mProductId = product.ProductID;
			dataManager = new FetchedResultManager<Product> (this);
			Update ();
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder = null;
			if (convertView == null) {
				convertView = GetConvertView ();
				holder = new ViewHolder ();
				holder.imageViewPreview = convertView.FindViewById<NetworkImageView> (Resource.Id.simProductPrev);
				convertView.Tag = holder;
			} else {
				holder = (ViewHolder)convertView.Tag;
			}

			Product product = GetItem (position);
			int id = product.ProductID;
			// The highlight is changed only when the row's remembered state disagrees with whether
			// this product is the selected one: a recycled row that showed the selected product
			// and now shows another gets its default border back.
			if (id != mProductId) {
				//если текущий был уже выбранным, выполним замену
				if (holder.IsSelected) {
					SetDefaultView (convertView);
					holder.IsSelected = false;
				}
			} else {
				if (!holder.IsSelected) {
					SetSelectedView (convertView);
					holder.IsSelected = true;
				}
			}
			// holder.id starts at -1, so a new row always loads its image, while a recycled row
			// already showing this product keeps its image.
			if (holder.id != id) {
				holder.id = id;
				holder.id = id;
				//Use volley NetworkImageView
				holder.imageViewPreview.SetDefaultImageResId (Resource.Drawable.thumbnail_default);
				holder.imageViewPreview.SetImageUrl (MediaLoader.UrlFromRelativePath (product.PreviewImageURL), ImageLoadManager.GetInstance ().Loader);
			}
			return convertView;
		}

		public void SetSelectedView (View view)
		{
			view.FindViewById (Resource.Id.simPPImageFrame).SetBackgroundDrawable (orangeDrawable);
		}

		private void SetDefaultView (View view)
		{
			if (view != null) {
				view.FindViewById (Resource.Id.simPPImageFrame).SetBackgroundDrawable (defDrawable);
			}
		}

		public void ReplaceData (Product newProduct)
		{
			curProduct = newProduct;
			mProductId = newProduct.ProductID;
			Update ();
		}

		public int GetProductPosition (Product product)
		{
			return dataManager.GetIndexOfObject (product);
		}


		public override void NotifyDataSetChanged ()
		{
			base.NotifyDataSetChanged ();
		}

		public void Update ()
		{
			CSList<Product> products = null;
			// Once products are loaded the list is not queried again; a call here only redraws,
			// which is how ReplaceData moves the highlight.
			if (this.Count != 0) {
				this.NotifyDataSetChanged ();
				return;
			} 
			if (curProduct == null) {
				return;
			}
			// Only products whose Active column is 1 are listed.
			products = curProduct.Category.Products.FilteredBy ("Active=1");
			dataManager.SetupManager (products);
		}

		public override int Count {
			get {
				// Until SetupManager has run, the grid sees an empty list.
				if (dataManager.IsSetUp) {
					return dataManager.NumberOfObjects;
				}
				return 0;
			} 
		}

		public Product GetItem (int position)
		{
			return dataManager.GetObject(position);
		}
	}
}
