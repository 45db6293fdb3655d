/*
 * Lists products similar to the current one in a grid and keeps the current product scrolled into
 * view. The current product comes from the activity intent in OnAttach, and the adapter is created
 * once and reused if the view is recreated. Tapping a different product updates the adapter's
 * selection and passes the product to the hosting activity, which must be an ARActivity.
 */
using Android.OS;
using Android.Views;
using Xamarin.ActionbarSherlockBinding.App;
using Android.Widget;
using Eldeto.Adapters;
using JalleZo;
using Vici.CoolStorage;

namespace Eldeto.Fragments
{
	public class SimilarProductsFragment : SherlockFragment
	{
		private GridView lvSimProducts;
		private SimilarProductAdapter adapter;
		private Product curProduct;
		int idSimProductsView = Resource.Id.lvSimilarProducts;

		public override void OnAttach (Android.App.Activity activity)
		{
			base.OnAttach (activity);
			int idProduct = activity.Intent.GetIntExtra ("Id selected product", 0);
			this.curProduct = CSObject<Product,int>.ReadSafe (idProduct);
		}

		public override View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			// The adapter outlives the view, so its loaded list survives view recreation.
			if (adapter == null) {
				adapter = new SimilarProductAdapter (base.Activity, curProduct);
			}
			View view = inflater.Inflate (Resource.Layout.simproducts_panel, container, false);
			this.lvSimProducts = view.FindViewById<GridView> (idSimProductsView);
			this.lvSimProducts.Adapter = this.adapter;
			this.lvSimProducts.ItemClick += SelectItem;
			ShowCurrentProductInList ();
			return view;
		}

		private void SelectItem (object sender, AdapterView.ItemClickEventArgs args)
		{
			Product selectedProduct = this.adapter.GetItem (args.Position);
			// Tapping the product that is already selected does nothing.
			if (selectedProduct != curProduct) {
				this.Update (selectedProduct);
				((ARActivity)this.Activity).ChangeProduct (selectedProduct);
			}
		}

		public void Update ()
		{
			this.adapter.Update ();
			ShowCurrentProductInList ();
		}

		public void Update (Product newProduct)
		{
			this.adapter.ReplaceData (newProduct);
			this.curProduct = newProduct;
			ShowCurrentProductInList ();
		}

		public void ShowCurrentProductInList ()
		{
			// Skipped until the view, adapter and product all exist, for example when Update runs
			// before OnCreateView.
			if (this.lvSimProducts != null && this.adapter != null && this.curProduct != null) {
				this.lvSimProducts.SmoothScrollToPosition (this.adapter.GetProductPosition (this.curProduct));
			}
		}
	}
}
