/*
 * Feeds a product grid from a FetchedResultManager rather than from the ArrayAdapter's own list.
 * Update picks a product set from the current data source or category, narrows it by the filter
 * text and hands it to the manager, and Count, GetItem and GetView all read from that manager.
 * ChangeDSCategory, ChangeSource and FilterData each change one input, rebuild through Update and
 * then call Refresh so the view asks for rows again.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JalleZo;
using Android.Util;
using Vici.CoolStorage;
using Java.IO;
using DraneNiaNetwork;
using Com.Android.Volley.Toolbox;
using Eldeto.Content;

namespace Eldeto.Adapters
{
	//Adapter for products list
	public class ProductsAdapter : BaseEndlessAdapter<bool>, IFetchedResultManagerListener
	{
		/// <summary>
		/// Caches a row's child views in the row's Tag, which takes a Java object, so lookups by id
		/// happen once per inflated row; id remembers the product last bound, -1 for none.
		/// </summary>
		class ViewHolder : Java.Lang.Object
		{
			public NetworkImageView imageViewPreview;
			public TextView textViewTitle;
			public TextView textViewCoast;
			public int id = -1;
		}
	
		private FetchedResultManager<Product> dataManager;
		private int idProductLayout=Resource.Layout.Product_Preview_Layout;
		private DSCategory currentDSCategory;
		private DataSource source;
		/// <summary>
		/// Empty or null means no filtering in Update.
		/// </summary>
		private string filterString=string.Empty;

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
			return idProductLayout;
		}

		protected override System.Collections.Generic.List<bool> GetMoreData ()
		{
			return null;
		}

		public ProductsAdapter (Context context, DataSource source) : base (context)
		{			
			// The manager must exist before Update or ChangeDSCategory runs, since both end in
			// SetupManager.
			dataManager = new FetchedResultManager<Product>(this);			
			this.source = source;			
			Update ();			
		}
		
		public ProductsAdapter (Context context, DSCategory category) : base (context)
		{			
			dataManager = new FetchedResultManager<Product>(this);			
			this.source = category.DataSource;						
			ChangeDSCategory (category);
		}		

		public ProductsAdapter (Context context, DataSource source, string filterString) : base (context)
		{
			this.filterString = filterString;			
			dataManager = new FetchedResultManager<Product>(this);			
			this.source = source;			
			Update ();			
		}
		
		public ProductsAdapter (Context context, DSCategory category, string filterString) : base (context)
		{
			this.filterString = filterString;			
			dataManager = new FetchedResultManager<Product>(this);			
			this.source = category.DataSource;						
			ChangeDSCategory (category);
		}	
	
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder = null;
			if (convertView == null) {
				convertView = GetConvertView ();
				if (convertView != null) {
					holder = new ViewHolder ();
					holder.textViewTitle = convertView.FindViewById<TextView> (Resource.Id.productText);
					holder.imageViewPreview = convertView.FindViewById<NetworkImageView> (Resource.Id.productImage);
					holder.textViewCoast = convertView.FindViewById<TextView> (Resource.Id.productCoast);
					holder.imageViewPreview.SetDefaultImageResId (global::Eldeto.Resource.Drawable.preloader);					
					convertView.Tag = holder;
				}
			} else {
				holder = (ViewHolder)convertView.Tag;
			}
			if (holder != null) {
				Product cur = dataManager.GetObject (position);
				int id = cur.ProductID;
				// Skips rebinding when a recycled row already shows this product, so SetImageUrl
				// and the texts are not set again.
				if (cur != null && holder.id != id) {					
					holder.id = id;
					holder.textViewTitle.Text = cur.Name;
					holder.imageViewPreview.SetImageUrl(DraneNiaNetwork.MediaLoader.UrlFromRelativePath(cur.PreviewImageURL),ImageLoadManager.GetInstance().Loader);					
					// Prices are shown truncated to whole units, e.g. 19.99 becomes 19; a price of
					// 0 or less hides the field, and Invisible keeps its space in the layout.
					if (cur.Price>0){
						holder.textViewCoast.Visibility = Android.Views.ViewStates.Visible;
						holder.textViewCoast.Text = Context.GetString (Resource.String.priceFormat,(int)cur.Price);	
					} else {
						holder.textViewCoast.Visibility = Android.Views.ViewStates.Invisible;
					}
				}
			}
			
			return convertView;
		}

		public void ChangeDSCategory (DSCategory newCategory)
		{
			currentDSCategory = newCategory;			
			Update ();
			Refresh ();
		}

		public void ChangeSource (DataSource newSource)
		{
			source = newSource;
			// Dropping the category makes Update fall back to every product of the new source.
			currentDSCategory = null;
			Update ();			
			Refresh ();
		}

		public void Update ()
		{
			CSList<Product> products = null;
			// With no category, or one whose parent has CategoryID 1, the whole source is shown;
			// otherwise products come from the category's child categories.
			if (currentDSCategory == null || currentDSCategory.ParentCategory.CategoryID==1) {
				products = source.GetAllProducts ();
			} else {
				products = currentDSCategory.GetProductsFromChildCategories ();
			}
			if (filterString != string.Empty) {
				if (filterString != null) {
					// Case-insensitive substring match on LowerCaseName: a filter of "Tea" becomes
					// the pattern "%tea%".
					products = products.FilteredBy ("LowerCaseName like @filter", "@filter", "%" + filterString.ToLower () + "%");
				}
			}
			dataManager.SetupManager (products);			
		}
		
		public void FilterData (string filterString)
		{
			this.filterString = filterString;
			Update();
			Refresh();
		}
		
		public void Refresh()
		{
			NotifyDataSetChanged ();	
		}
		
		/// <summary>
		/// Reports the manager's count, so the grid sizes itself from it and not from the adapter's
		/// own list.
		/// </summary>
		public override int Count {
			get {
				return dataManager.NumberOfObjects;
			}
		}
		
		/// <summary>
		/// Returns a Product from the manager, not one of the bool items of the base list.
		/// </summary>
		public Product GetItem (int position)
		{
			return dataManager.GetObject (position);
		}
	}
}
