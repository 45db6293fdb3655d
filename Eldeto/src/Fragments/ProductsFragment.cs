/*
 * Shows products in a grid and reports to a listener, which is the parent fragment if there is one
 * and otherwise the host activity. The adapter is built once: in OnCreateView from saved state or
 * from the Arguments source id, or on the first ChangeDSCategory or ChangeSource call. Later
 * changes of category, source or filter go to that adapter, and the new product count goes to the
 * listener. OnSaveInstanceState stores the ids, scroll position and filter that OnCreateView reads
 * back.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Media;
using Android.Net.Wifi;

using Vici.CoolStorage;

using DraneNiaNetwork;
using BraneTro;
using JalleZo;
using Eldeto.Views;
using Eldeto.Adapters;
using Eldeto.Utils;
using Android.Util;

using System.Net.Sockets;

using Xamarin.ActionbarSherlockBinding.App;

namespace Eldeto.Fragments
{
	public class ProductsFragment: SherlockFragment
	{
		#region public class
		public static string TAG = "Sources product";
		public static readonly string DataBundle = "Source of products";
		private static readonly string CategoryBundle = "Category of products";
		private static readonly string ScrollPositionBundle = "Position";
		private static readonly string FilterStringBundle = "Filter string";
		public interface IProductsFragmentListener
		{
			void OnChangedNumbersOfProducts(int number);
			void OnSelecteItem(Product item);
		}
		
		#endregion
		
		#region private class
		private IProductsFragmentListener mListener;
		private ProductsAdapter adapter;
		
		private GridView productList;
		//products from server
		private DataSource curSource;
		private DSCategory curDSCategory;
		
		
		private string filterString=string.Empty;
		
		/// <summary>
		/// Only sets curSource; no adapter exists until OnCreateView or a change call builds one.
		/// </summary>
		public ProductsFragment(DataSource source)
		{
			curSource = source;
		}

		public ProductsFragment()
		{
		}
		
		#endregion
		
		public override void OnAttach (Android.App.Activity activity)
		{
			base.OnAttach (activity);
			try {
				if (this.ParentFragment!=null) {
					// A parent or activity that does not implement the interface throws here,
					// leaving mListener null.
					mListener = (IProductsFragmentListener)this.ParentFragment;
				} else {
					mListener = (IProductsFragmentListener)activity;
				}
			} catch (Exception) {
				mListener=null;
			}
		}
		
		
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.Products_Layout, container,false);
			productList = view.FindViewById<GridView>(Resource.Id.productGridView);
			// An adapter that survives a view rebuild is reused instead of being rebuilt from the
			// bundle.
			if (adapter == null)
			{
				int id=0;
				if (savedInstanceState!=null)
				{
					filterString = savedInstanceState.GetString(FilterStringBundle,string.Empty);
					productList.SmoothScrollToPosition(savedInstanceState.GetInt(ScrollPositionBundle,0));
					// A saved category id wins over a saved source id, and 0 marks a missing key.
					// Only the source path reports the count to the listener.
					id = savedInstanceState.GetInt(CategoryBundle,0);
					if (id!=0){												
						curDSCategory = DSCategory.ReadSafe(id);
						adapter = new ProductsAdapter(Activity,curDSCategory,filterString);
					}else
					{
						id = savedInstanceState.GetInt(DataBundle,0);
						if (id!=0){												
							curSource = DataSource.ReadSafe(id);
							adapter = new ProductsAdapter(Activity,curSource,filterString);
							mListener.OnChangedNumbersOfProducts(adapter.Count);						
						}
					}
				}
				else if (Arguments!=null)
				{
					// Arguments carry only a source id, and filterString is still empty here.
					id = Arguments.GetInt(DataBundle,0);
					if (id!=0){												
						curSource = DataSource.ReadSafe(id);
						adapter = new ProductsAdapter(Activity,curSource,filterString);
						mListener.OnChangedNumbersOfProducts(adapter.Count);						
					}
				}									
			}
			productList.Adapter = adapter;
			productList.ItemClick += OnSelectedItem;
			return view;
		}
		
		private void OnSelectedItem (object sender, AdapterView.ItemClickEventArgs args)
		{
			mListener.OnSelecteItem(adapter.GetItem(args.Position));						
		}
		
		public void Update ()
		{
			if (adapter!=null){
				adapter.Refresh();
			}
		}
		
		public void ChangeDSCategory (DSCategory category)
		{
			curDSCategory = category;
			if (adapter!=null){
				adapter.ChangeDSCategory(category);
			}else{
				// Needs productList, so OnCreateView must have run before a first category change.
				adapter = new ProductsAdapter(Activity,category,filterString);
				productList.Adapter = adapter;
			}
			mListener.OnChangedNumbersOfProducts(adapter.Count);
			productList.SmoothScrollToPosition(0);		
		}
		
		public void ChangeSource (DataSource newSource)
		{			
			// Repeating the current source does nothing: no refresh, no count report and no
			// scroll.
			if (curSource==newSource)
				return;
			curSource = newSource;
			if (adapter != null) {
				adapter.ChangeSource(curSource);
			} else {
				adapter = new ProductsAdapter(Activity,curSource,filterString);
				productList.Adapter = adapter;
			}
			mListener.OnChangedNumbersOfProducts(adapter.Count);
			productList.SmoothScrollToPosition(0);			
		}	
		
		public void FilterData (string filterString)
		{
			this.filterString = filterString;
			// Expects an adapter to exist already.
			adapter.FilterData(filterString);
			mListener.OnChangedNumbersOfProducts(adapter.Count);	
		}
		
		public override void OnSaveInstanceState (Bundle state)
		{
			// Keys are written only for values that are set, and OnCreateView reads a missing key
			// as 0 or empty.
			if (curSource!=null){
				state.PutInt(DataBundle,curSource.DataSourceID);				
			}
			if (curDSCategory!=null){
				state.PutInt(CategoryBundle,curDSCategory.CategoryID);
			}
			state.PutInt (ScrollPositionBundle, productList.FirstVisiblePosition);
			if (filterString!=string.Empty){
				state.PutString (FilterStringBundle, filterString);
			}
			base.OnSaveInstanceState (state);
		}	
	}
}
