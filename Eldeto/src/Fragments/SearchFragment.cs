/*
 * Hosts the search screen: a two-tab bar that switches between data-source results and product
 * results, plus wait, error, empty and paging-progress overlays. SearchData records the query and
 * target state, or parks it through isWaitState until OnCreateView has built the views. It then
 * shows the wait spinner, selects the matching tab and hands the query to a child fragment. The
 * children report back through the two listener interfaces, whose callbacks choose the visible
 * overlay and hide the paging indicator. Item selections are forwarded to mListener.
 */
namespace Eldeto.Fragments
{
	using System;
    using System.Collections.Generic;

	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Support.V4.App;
	using Android.Util;
	using Android.Views;
	using Android.Views.Animations;
	using Android.Widget;
	using DraneNiaNetwork;
	using Xamarin.ActionbarSherlockBinding.App;

	using Eldeto.Views;

#nullable enable

	public class SearchFragment : SherlockFragment, SearchDataSourcesFragment.IOnSearchFDSragmentListener, SearchProductFragment.IFondProductFragmentListener
	{
		public static readonly string TAG = "Search fragment";

		#region implementation
		/// <summary>
		/// Tells which results SearchData shows. ShowCurrent only means "keep the present choice",
		/// and it is never stored in state.
		/// </summary>
		public enum FragmentState
        {
			ShowCurrent,
            ShowFoundDS,
			ShowFoundProduct
		}

		public interface ISearchFragmentListener
		{
			void OnSelectDataSource(int DataSourceID);
			void OnSelectProduct(int ProductID);
        }

		private View? mainView;
		private View? waitView;
		private View? errorView;
		private View? emptyView;
		private View? progressView;
		private View? contentContainer;
		private Button? btRepeat;
		private CustomTabs? tabs;

		private Context? context;
		private bool isTablet;

		/// <summary>
		/// Query of the latest SearchData call. The retry button and tab switches reuse it.
		/// </summary>
		private string? lastSearchString;
		private string? lastSearchDSString;
		private string? lastSearchPString;

		private FragmentState state = FragmentState.ShowFoundDS;

		/// <summary>
		/// Set when SearchData runs before mainView exists, so that OnCreateView replays the
		/// search.
		/// </summary>
		private bool isWaitState;
        private List<DataSourceInfo>? dsList;
        private List<ProductInfo>? productList;

        private SearchDataSourcesFragment? dataSourceFragment;

		private SearchProductFragment? productFragment;

		private ISearchFragmentListener? mListener;



		#region SearchProductFragment.IFondProductFragmentListener implementation
		/// <summary>
		/// Outcome of a fresh product search. Error shows the retry view, NotFound shows the empty
		/// view, and Found hides every overlay. The paging indicator is hidden in each case.
		/// </summary>
		public void OnSearchProductComleted(SearchProductFragment.SearchProductState state)
		{
			switch (state)
			{
				case SearchProductFragment.SearchProductState.Error:
					ShowErrorView();
					break;
				case SearchProductFragment.SearchProductState.NotFound:
					ShowEmptyView();
					break;
				case SearchProductFragment.SearchProductState.Found:
					ShowFragmentContent();
					break;
			}
			HideProgressView();
		}

        /// <summary>
        /// Result of loading a further page. Results already shown stay on screen, so only an error
        /// is surfaced, as a short toast.
        /// </summary>
        public void OnMoreProductSearched(SearchProductFragment.SearchProductState state)
        {
			if(state == SearchProductFragment.SearchProductState.Error){
                Toast.MakeText(context, "Ne gruzanul", ToastLength.Short)!.Show();
			}	
			HideProgressView();
        }
		#endregion

		#region SearchDataSourcesFragment.IOnSearchFDSragmentListener implementation

		public void OnMoreDSSearched(SearchDataSourcesFragment.SearchDSState state)
		{
			if (state == SearchDataSourcesFragment.SearchDSState.Error)
			{
                Toast.MakeText(context, "Ne gruzanul", ToastLength.Short)!.Show();
			}
			HideProgressView();
		}
        /// <summary>
        /// Same mapping as OnSearchProductComleted, applied to data-source searches.
        /// </summary>
        public void OnSearchDSCompeled(SearchDataSourcesFragment.SearchDSState state)
        {
			switch (state)
			{
				case SearchDataSourcesFragment.SearchDSState.Error:
					ShowErrorView();
					break;
				case SearchDataSourcesFragment.SearchDSState.NotFound:
					ShowEmptyView();
					break;
				case SearchDataSourcesFragment.SearchDSState.Found:
					ShowFragmentContent();
					break;
			}
			HideProgressView();
        }

        /// <summary>
        /// A child started loading another page. The small progress view spins until one of the
        /// More callbacks hides it.
        /// </summary>
        public void OnMoreSearching()
        {
			ShowProgressView();
        }

        public void OnSelectDataSource(int DataSourceID)
        {
			mListener!.OnSelectDataSource(DataSourceID);
        }

        public void OnSelecteProduct(int ProductID)
        {
			mListener!.OnSelectProduct(ProductID);
        }
        #endregion


        /// <summary>
        /// RetainInstance keeps this instance and its fields, such as lastSearchString, across
        /// activity re-creation, while the view is rebuilt in OnCreateView.
        /// </summary>
        public SearchFragment(Context context)
        {
			this.context = context;
            RetainInstance = true;
			state = FragmentState.ShowFoundDS;
        }

        /// <summary>
        /// Android re-creates fragments through the parameterless constructor, so this constructor
        /// falls back to the application context.
        /// </summary>
        public SearchFragment()
        {
			this.context = Application.Context;
            RetainInstance = true;
			state = FragmentState.ShowFoundDS;
        }

        public override void OnAttach(Activity? activity)
            { 
            base.OnAttach(activity);
            if (Resources!.GetBoolean(Resource.Boolean.tabletScreen))
            {
                isTablet = true;
            }
            else
            {
                isTablet = false;
            }

            // If the activity does not implement ISearchFragmentListener, the cast exception is
            // swallowed and mListener keeps its earlier value, such as one given to
            // SetFragmentListener.
            try
            {
                mListener = (ISearchFragmentListener?)activity;
            }
            catch (System.Exception)
            {
            }
        }

        public override View? OnCreateView(LayoutInflater? inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            mainView = inflater!.Inflate(Resource.Layout.search_fragment_layout, container, false);
            InitViews();
            // A search requested before the view existed runs now.
            if (isWaitState)
            {
                SearchData(lastSearchString!, state);
            }
            return mainView;
        }

		private void InitViews(){
            // Every new view gets fresh child fragments. Any child still registered under its tag
            // is removed first, because ShowDataSourceFragment and ShowProductFragment add their
            // instance only when the tag lookup finds nothing.
            if (GetDataSourceFragment() != null)
            {
                ChildFragmentManager.BeginTransaction().Remove(GetDataSourceFragment()!).CommitAllowingStateLoss();
            }
            dataSourceFragment = new SearchDataSourcesFragment((Context?)Activity);

            if (GetProductFragment() != null)
            {
                ChildFragmentManager.BeginTransaction().Remove(GetProductFragment()!).CommitAllowingStateLoss();
            }
            productFragment = new SearchProductFragment((Context?)Activity);

			errorView = mainView!.FindViewById(Resource.Id.content_container_error);
            waitView = mainView!.FindViewById(Resource.Id.content_container_wait);
            emptyView = mainView!.FindViewById(Resource.Id.content_container_empty);
			contentContainer = mainView!.FindViewById(Resource.Id.content_container);
            progressView = mainView!.FindViewById(Resource.Id.content_container_progress);

            btRepeat = errorView!.FindViewById<Button>(Resource.Id.but_repeat);
            // Retry reruns the last query in the current state.
            btRepeat!.Click += OnClickRepeatSearch;

            tabs = mainView!.FindViewById<CustomTabs>(Resource.Id.search_tabs);
            
            // Tab 0 is data sources and tab 1 is products. OnTabSelected and SearchData both rely
            // on these positions.
            tabs!.BeginTransaction().
                AddTab(GetString(Resource.String.str_search_datasources))
                .AddTab(GetString(Resource.String.str_search_products))
                .EndTransaction();
            tabs.OnTabSelected += OnTabSelected;
		}

		public void SetFragmentListener(ISearchFragmentListener listener){
			mListener = listener;
		}


		/// <summary>
		/// Raised only when the user taps a tab other than the selected one, so the SetSelectedTab
		/// calls in SearchData never trigger a second search here.
		/// </summary>
		void OnTabSelected(object sender, TabEventArgs e)
		{
			if (e.TabId == 0)
			{
				this.SearchDatasources();
			}
			else
			{
				this.SearchProducts();
			}
		}



		/// <summary>
		/// For example, SearchData("cat", ShowCurrent) while state is ShowFoundProduct keeps
		/// products, selects tab 1 and searches products for "cat". Because state never holds
		/// ShowCurrent, one of the two switch cases always runs.
		/// </summary>
		public void SearchData(string searchString, FragmentState newState){
			lastSearchString = searchString;
			if (newState != FragmentState.ShowCurrent){
				state = newState;
			}

			// Without a view there are no overlays or tabs to update, so the query is parked until
			// OnCreateView replays it.
			if (mainView != null){
				ShowWaitView();
				HideProgressView();
				isWaitState = false;
			}else{
				isWaitState = true;
				return;
			}

			switch (state) {
				case FragmentState.ShowFoundDS:
					tabs!.SetSelectedTab(0);
					ShowDataSourceFragment(searchString);
					break;
				case FragmentState.ShowFoundProduct:
					tabs!.SetSelectedTab(1);
					ShowProductFragment (searchString);
					break;
			}
		}


        void OnClickRepeatSearch(object? sender, EventArgs? args) {
			SearchData(lastSearchString!, state);
        }

        /// <summary>
        /// The three overlay helpers switch only the empty, error and wait views. progressView is
        /// handled on its own, and contentContainer is never hidden.
        /// </summary>
        private void ShowEmptyView()
        {
            emptyView!.Visibility = ViewStates.Visible;
            errorView!.Visibility = ViewStates.Gone;
            waitView!.Visibility = ViewStates.Gone;
        }

        private void ShowFragmentContent()
        {
            emptyView!.Visibility = ViewStates.Gone;
            errorView!.Visibility = ViewStates.Gone;
            waitView!.Visibility = ViewStates.Gone;
        }

        private void ShowWaitView()
        {
            emptyView!.Visibility = ViewStates.Gone;
            errorView!.Visibility = ViewStates.Gone;

            // Clearing first makes the rotation restart from the beginning even if it was already
            // running.
            waitView!.FindViewById<ImageView>(Resource.Id.searchBookIcon)!.ClearAnimation();
            waitView!.FindViewById<ImageView>(Resource.Id.searchBookIcon)!.StartAnimation(AnimationUtils.LoadAnimation(context, Resource.Animation.rotate_search));
            waitView!.Visibility = ViewStates.Visible;

        }

        private void ShowErrorView()
        {
            emptyView!.Visibility = ViewStates.Gone;
            errorView!.Visibility = ViewStates.Visible;
            waitView!.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Paging indicator for further pages, independent of the full-screen overlays.
        /// </summary>
        private void ShowProgressView()
        {
            progressView!.FindViewById<ImageView>(Resource.Id.moreSearchingPB)!.StartAnimation(AnimationUtils.LoadAnimation(context, Resource.Animation.rotate_search));
            progressView!.Visibility = ViewStates.Visible;
        }

        private void HideProgressView()
        {
            progressView!.Visibility = ViewStates.Gone;
            progressView!.FindViewById<ImageView>(Resource.Id.moreSearchingPB)!.ClearAnimation();
        }

        /// <summary>
        /// Looks up the product child registered under its TAG in ChildFragmentManager. Returns
        /// null when none is attached.
        /// </summary>
        private SearchProductFragment? GetProductFragment()
        {
            SearchProductFragment? fmt = (SearchProductFragment?)ChildFragmentManager.FindFragmentByTag(SearchProductFragment.TAG);
            return fmt;
        }

        private SearchDataSourcesFragment? GetDataSourceFragment()
        {
            SearchDataSourcesFragment? fmt = (SearchDataSourcesFragment?)ChildFragmentManager.FindFragmentByTag(SearchDataSourcesFragment.TAG);
            return fmt;
        }


        /// <summary>
        /// Also stores the state, so retry and tab switches stay on data sources. The child search
        /// runs even when the fragment is already attached. CommitAllowingStateLoss lets the
        /// transaction go through after the host has saved its state.
        /// </summary>
        private void ShowDataSourceFragment(string searchString)
        {
			lastSearchDSString = searchString;
			state = FragmentState.ShowFoundDS;

			if (GetDataSourceFragment() == null && Activity != null){
				ChildFragmentManager.BeginTransaction().Replace(Resource.Id.content_container, dataSourceFragment!, SearchDataSourcesFragment.TAG).CommitAllowingStateLoss();
			}

            dataSourceFragment!.SearchDataSource(searchString);
        }

        private void ShowProductFragment(string searchString)
        {
			lastSearchPString = searchString;
			state = FragmentState.ShowFoundProduct;

			if (GetProductFragment() == null)
            {
                ChildFragmentManager.BeginTransaction().Replace(Resource.Id.content_container, productFragment!, SearchProductFragment.TAG).CommitAllowingStateLoss();

            }
            productFragment!.SearchProducts(searchString);
        }

        /// <summary>
        /// Tab-switch handler. It resets the overlays to the wait spinner and searches data sources
        /// for the last query.
        /// </summary>
        private void SearchDatasources()
        {
            ShowWaitView();
            HideProgressView();
			ShowDataSourceFragment(lastSearchString!);
        }

        private void SearchProducts()
        {
            ShowWaitView();
            HideProgressView();
            ShowProductFragment(lastSearchString!);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

		/// <summary>
		/// Reruns the last query in whichever state is current.
		/// </summary>
		void RepeatLastSearch(){
			if (state == FragmentState.ShowFoundDS){
				SearchData(lastSearchString!, state);
			}else{
				SearchData(lastSearchString!, state);
			}
		}

        #endregion

    }

}
