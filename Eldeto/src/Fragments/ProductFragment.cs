/*
 * Reads the data source id from saved state or Arguments, loads that source, and asks the host
 * activity through IProductFragmentListener to fill the pager; InitInternalProductsFragments does
 * the filling. The child category and product fragments call back through the two listener
 * interfaces. Category picks go on to the grid, and an empty grid or a page change goes up to the
 * activity. ChangeDataSource stores the new id in Arguments and asks for the fill again, and
 * OnSaveInstanceState stores the id for a recreated view.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Xamarin.ActionbarSherlockBinding.App;

using JalleZo;
using Eldeto.Adapters;
using Eldeto.Views;

namespace Eldeto.Fragments
{
	/// <summary>
	/// A store's catalogue: a pager with the category tree (page 0) and the product grid (page 1).
	/// Picking a category filters the grid; picking a product opens it in the AR screen.
	/// </summary>
	public class ProductFragment : SherlockFragment, DSCategoriesFragment.IDSCategoriesFragmentListener, ProductsFragment.IProductsFragmentListener, ViewPager.IOnPageChangeListener
	{
		public static readonly string TAG = "Product fragment";
		/// <summary>
		/// Bundle key for the data source id, in both Arguments and saved state; an id of 0 counts
		/// as no source.
		/// </summary>
		public static readonly string BundleSource = "Products source";

		public interface IProductFragmentListener
		{
			void OnUpdatedProductData(ProductFragment fragment);
			void Error(string text);
			void OnEmptyProducts();
			void OnPageProductsChange(int position, View ignor);
		}

		/// <summary>
		/// The host activity, cast in OnAttach; it is null when the activity does not implement the
		/// interface, so every call to it is guarded.
		/// </summary>
		private IProductFragmentListener mListener;
		private Context context;
		private DataSource source;
		private View mainView;
		private ViewPager pager;
		private ProductsPageIndicator indicator;
		private ProductsFragmentAdapter adapter;

		public ProductFragment (Context context)
		{
			this.context = context;
			RetainInstance = true;
		}

		public ProductFragment ()
		{
			// The application context is used here only to read string resources.
			context = Android.App.Application.Context;
			RetainInstance = true;
		}

		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);
			// If the host does not implement the interface, the failed cast leaves the listener
			// null instead of breaking the attach.
			try {
				mListener = (IProductFragmentListener)activity;
			} catch (Exception) {
				mListener = null;
			}
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Saved state is used ahead of Arguments. A saved bundle without the key gives id 0,
			// which keeps the source this retained instance already holds.
			Bundle bundle = savedInstanceState ?? Arguments;
			int id = bundle != null ? bundle.GetInt (BundleSource, 0) : 0;
			if (id != 0) {
				source = DataSource.ReadSafe (id);
			}
			mainView = inflater.Inflate (Resource.Layout.products_screen_layout, container, false);
			pager = mainView.FindViewById<ViewPager> (Resource.Id.vpProducts);
			indicator = mainView.FindViewById<ProductsPageIndicator> (Resource.Id.ProductsIndicator);
			// A new view needs a new adapter, so InitInternalProductsFragments builds one instead
			// of switching the old pages to the new store.
			adapter = null;
			if (mListener != null) {
				if (source == null) {
					mListener.Error (context.GetString (Resource.String.text_update_error_product));
				} else {
					// The activity fills the pager on the UI thread and hides its loading view.
					mListener.OnUpdatedProductData (this);
				}
			}
			return mainView;
		}

		/// <summary>
		/// Fills the pager with the category and product pages of the current store; when they
		/// exist already they switch to that store.
		/// </summary>
		public void InitInternalProductsFragments ()
		{
			// Before OnCreateView has run, or without a source, there is nothing to fill.
			if (mainView == null || source == null) {
				return;
			}
			if (adapter == null) {
				adapter = new ProductsFragmentAdapter (Activity, ChildFragmentManager, source);
				pager.Adapter = adapter;
				indicator.SetViewPager (pager);
				indicator.SetOnPageChangeListener (this);
			} else {
				if (GetCategoriesFragment () != null) {
					GetCategoriesFragment ().ChangeSource (source);
				}
				if (GetProductsFragment () != null) {
					GetProductsFragment ().ChangeSource (source);
				}
			}
		}

		public void ChangeDataSource (DataSource newSource)
		{
			source = newSource;
			// Storing the id in Arguments lets a recreated view without saved state load this new
			// source.
			if (Arguments != null) {
				Arguments.PutInt (BundleSource, source.DataSourceID);
			}
			if (mListener != null) {
				mListener.OnUpdatedProductData (this);
			}
		}

		/// <summary>
		/// Keeps the categories and products whose product names contain the text.
		/// </summary>
		public void FilterData (string filterString)
		{
			if (GetCategoriesFragment () != null) {
				GetCategoriesFragment ().FilterData (filterString);
			}
			if (GetProductsFragment () != null) {
				GetProductsFragment ().FilterData (filterString);
			}
		}

		private DSCategoriesFragment GetCategoriesFragment ()
		{
			return FindChild<DSCategoriesFragment> ();
		}

		private ProductsFragment GetProductsFragment ()
		{
			return FindChild<ProductsFragment> ();
		}

		/// <summary>
		/// Returns the first child fragment of type T, or null when no child fragment has been
		/// added yet.
		/// </summary>
		private T FindChild<T> () where T : Android.Support.V4.App.Fragment
		{
			if (ChildFragmentManager.Fragments == null) {
				return null;
			}
			foreach (Android.Support.V4.App.Fragment fragment in ChildFragmentManager.Fragments) {
				if (fragment is T) {
					return (T)fragment;
				}
			}
			return null;
		}

		#region DSCategoriesFragment.IDSCategoriesFragmentListener

		public void ChangeCategory (DSCategory category)
		{
			// If the grid does not exist yet, the category change is not passed on to it.
			if (GetProductsFragment () != null) {
				GetProductsFragment ().ChangeDSCategory (category);
			}
			// The categories block further taps until the grid has followed.
			GetCategoriesFragment ().Update ();
		}

		public void OnChangedNumbersOfCategory (int number)
		{
		}

		#endregion

		#region ProductsFragment.IProductsFragmentListener

		public void OnChangedNumbersOfProducts (int number)
		{
			// Only a count of zero reaches the activity; other counts are ignored.
			if (number == 0 && mListener != null) {
				mListener.OnEmptyProducts ();
			}
		}

		public void OnSelecteItem (Product item)
		{
			Intent intent = new Intent (Activity, typeof(ARActivity));
			// MainActivity uses the same extra key when it opens a product in ARActivity.
			intent.PutExtra ("Id selected product", item.ProductID);
			StartActivity (intent);
		}

		#endregion

		#region ViewPager.IOnPageChangeListener

		public void OnPageScrollStateChanged (int state)
		{
		}

		public void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels)
		{
		}

		public void OnPageSelected (int position)
		{
			if (mListener != null) {
				// The pager itself is passed as the view argument.
				mListener.OnPageProductsChange (position, pager);
			}
		}

		#endregion

		public override void OnSaveInstanceState (Bundle outState)
		{
			// Without a source no id is saved, so a restored view keeps the source held by the
			// retained instance.
			if (source != null) {
				outState.PutInt (BundleSource, source.DataSourceID);
			}
			base.OnSaveInstanceState (outState);
		}
	}
}
