using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.ActionbarSherlockBinding.App;
using Eldeto.Adapters;
using JalleZo;
using Vici.CoolStorage;

namespace Eldeto.Fragments
{
	/// <summary>
	/// Grid of the current product's models; tapping one shows it in the hosting ARActivity. When
	/// the models are not on the device, a button downloads them instead.
	/// </summary>
	public class ModelsFragment : SherlockFragment
	{
		public enum ModelsFragmentState
		{
			ShowModels,
			/// <summary>
			/// A single model needs no choice, so the whole panel is hidden.
			/// </summary>
			DontShowModels,
			ModelsNotUpdate
		}

		private GridView gridModels;
		private Button downloadButton;
		private ModelsAdapter adapter;
		private Product curProduct;
		private ModelsFragmentState curState = ModelsFragmentState.ShowModels;

		public override void OnAttach (Android.App.Activity activity)
		{
			base.OnAttach (activity);
			int idProduct = activity.Intent.GetIntExtra ("Id selected product", 0);
			curProduct = CSObject<Product,int>.ReadSafe (idProduct);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate (Resource.Layout.models_fragment, container, false);
			gridModels = view.FindViewById<GridView> (Resource.Id.grid_models);
			gridModels.ItemClick += SelectItem;
			downloadButton = view.FindViewById<Button> (Resource.Id.btModelsDownload);
			downloadButton.Click += ((ARActivity)Activity).DownloadModels;
			if (adapter != null) {
				gridModels.Adapter = adapter;
			}
			ApplyState (view);
			return view;
		}

		/// <summary>
		/// Lists the models of the given product, its first model selected.
		/// </summary>
		public void Update (Product product)
		{
			curProduct = product;
			if (adapter == null) {
				adapter = new ModelsAdapter (Activity, product);
				if (gridModels != null) {
					gridModels.Adapter = adapter;
				}
			} else {
				adapter.ReplaceData (product);
			}
			adapter.NotifyDataSetChanged ();
		}

		public void ChangeStateFragment (ModelsFragmentState state)
		{
			curState = state;
			ApplyState (View);
		}

		private void ApplyState (View view)
		{
			if (view == null) {
				return;
			}
			view.Visibility = curState == ModelsFragmentState.DontShowModels ? ViewStates.Gone : ViewStates.Visible;
			gridModels.Visibility = curState == ModelsFragmentState.ModelsNotUpdate ? ViewStates.Gone : ViewStates.Visible;
			downloadButton.Visibility = curState == ModelsFragmentState.ModelsNotUpdate ? ViewStates.Visible : ViewStates.Gone;
		}

		/// <summary>
		/// The model to show first: the selected one of the list, or, for a pseudo-3D product,
		/// whose models the list does not hold, its first active model.
		/// </summary>
		public IModel InitFirstProductModel ()
		{
			if (adapter != null && adapter.curModel != null) {
				return adapter.curModel;
			}
			if (curProduct.ModelType == ModelType.ModelPseudo3D) {
				foreach (ModelPseudo3D model in curProduct.ModelsPseudo3D.FilteredBy ("Active=1")) {
					return model;
				}
			}
			return null;
		}

		/// <summary>
		/// Clears the selection, e.g. after the selected model failed to load.
		/// </summary>
		public void ResetSelect ()
		{
			if (adapter != null) {
				adapter.SetCurModel (null);
				adapter.SelectNewItem (null);
				adapter.NotifyDataSetChanged ();
			}
		}

		private void SelectItem (object sender, AdapterView.ItemClickEventArgs args)
		{
			IModel model = adapter.GetItem (args.Position);
			// Tapping the model already shown does nothing.
			if (model != adapter.curModel) {
				adapter.SetCurModel (model);
				adapter.SelectNewItem (args.View);
				((ARActivity)Activity).ChangeModel (model);
			}
		}
	}
}
