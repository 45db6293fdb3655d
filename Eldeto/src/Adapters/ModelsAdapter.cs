/*
 * Lists the active 2D or 3D models of one product as preview images and highlights the selected
 * one. Update clears the list, refills it from the product's models of its ModelType, and makes
 * the first added model curModel. GetView then paints that model's row with the orange background
 * and every other row grey. SelectNewItem moves the highlight from the last selected row to a
 * tapped one without reloading data.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using JalleZo;
using Eldeto.Content;
using Eldeto.Utils;
using Com.Android.Volley.Toolbox;
using Vici.CoolStorage;

namespace Eldeto.Adapters
{
	public class ModelsAdapter: BaseAdapter<IModel>
	{
		private Product curProduct;	
		private int idModelItemLayout = Resource.Layout.model_item;
		
		/// <summary>
		/// The model whose row gets the highlighted background; it stays null after Update when the
		/// product has no active models.
		/// </summary>
		public IModel curModel;
		
		private Drawable defDrawable;
		private Drawable orangeDrawable;
		
		private View selectedView;

		public ModelsAdapter (Context context, Product product): base (context)
		{
			defDrawable = context.Resources.GetDrawable (Resource.Drawable.store_grey);
			orangeDrawable = context.Resources.GetDrawable (Resource.Drawable.store);
			
			curProduct = product;
            // The converted size is passed as both width and height to ImageLoadManager.SetScale
            // before the first Update loads any rows.
            int pixelSize = Converter.ConvertDpToPixel(2.1312963e+09f);
			ImageLoadManager.SetScale (pixelSize, pixelSize);
			Update ();
		}

		protected override int GetIdConvertView ()
		{
			return idModelItemLayout;
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder viewHolder = null;
			
			// Rows are recycled: a new view and holder are built only when Android offers no
			// convertView; otherwise the holder is read back from the Tag.
			if (convertView == null)
			{
				convertView = GetConvertView ();
				if (convertView != null)
				{
					viewHolder = new ViewHolder ();
					viewHolder.imageViewPreview = convertView.FindViewById<NetworkImageView> (Resource.Id.modelImagePreview);
					convertView.Tag = viewHolder;
				}
			} else {
				viewHolder = (ModelsAdapter.ViewHolder)convertView.Tag;
			}
            
            if (viewHolder != null)
            {
                IModel model = this.GetItem(position);
                
				// Reference comparison. Recycled rows are also reset to the default background,
				// otherwise a reused highlighted row would stay orange.
				if (model == curModel)
				{
					SetSelectedView (convertView);
				}
				else 
				{
					SetDefaultView (convertView);
				}
					
                int newId = model.ModelID;
                // The id check avoids reloading the preview when a recycled row already shows this
                // model; a new holder starts at -1.
                if (model != null && viewHolder.id != newId)
                {
                    viewHolder.id = newId;
                    string url = model.PreviewImageURL;
                    viewHolder.imageViewPreview.SetDefaultImageResId(Resource.Drawable.default_image);
                    viewHolder.imageViewPreview.SetImageUrl(DraneNiaNetwork.MediaLoader.UrlFromRelativePath(url), ImageLoadManager.GetInstance().Loader);
                }
            }

            return convertView;
		}
		
		public void SetCurModel(IModel model)
		{
			curModel = model;
		}
		
		/// <summary>
		/// Remembers the view as the current selection so SelectNewItem can clear its background
		/// later.
		/// </summary>
		public void SetSelectedView (View view)
		{				
			selectedView = view;
			view.SetBackgroundDrawable (orangeDrawable);
		}
		
		private void SetDefaultView (View view)
		{
			view.SetBackgroundDrawable (defDrawable);
		}
		
		/// <summary>
		/// Passing null only clears the previous highlight.
		/// </summary>
		public void SelectNewItem (View view)
		{
			if (selectedView != null) 
			{
				SetDefaultView (selectedView);
			}
			selectedView = view;
			if (selectedView != null) 
			{
				SetSelectedView (selectedView);
			}
		}
		
		public void ReplaceData (Product newProduct)
		{
			// A null product leaves the current list and selection unchanged.
			if (newProduct == null)
				return;
			
			curProduct = newProduct;		
			Update ();
		}
		
		public void Update()
		{
			// The list and curModel are cleared before refilling, so a ModelType other than
			// Model3D or Model2D leaves an empty list with no selection.
			this.Clear ();
			curModel = null;

			switch (curProduct.ModelType) 
			{
				case ModelType.Model3D:
				    // Only models with Active=1 are added, in the order the filter returns them.
				    foreach (Model3D model in curProduct.Models3D.FilteredBy("Active=1")) 
				    {
					    if (curModel == null) 
						    curModel = model;
					    this.Add (model);
				    }
				    break;
				case ModelType.Model2D:
				    foreach (Model2D model in curProduct.Models2D.FilteredBy("Active=1")) 
				    {
					    if (curModel == null) 
						    curModel = model;
					    this.Add (model);
				    }
				    break;
			}
		}

        private class ViewHolder : Java.Lang.Object
        {
			public NetworkImageView imageViewPreview;
            public int id = -1;
        }
	}	
}
