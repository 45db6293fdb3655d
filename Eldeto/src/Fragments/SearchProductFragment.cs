/*
 * Shows product search results in a grid and loads them page by page as the user nears the end.
 * SearchProducts only records the phrase and resets paging when the phrase changes. The actual
 * requests come from OnScroll, which raises mCurrentPage and starts a SearchProduct on a worker
 * thread. Completion events from any searcher other than the latest are dropped, Found pages are
 * gathered in foundList, and UI work is posted to the main looper. There, page 1 installs a new
 * adapter and later pages append to it. Each outcome goes to the parent through
 * IFondProductFragmentListener.
 */
namespace Eldeto.Fragments
{
    using System;
    using System.Collections.Generic;

    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Support.V4.App;
    using Android.Views;
    using Android.Widget;

    using DraneNiaNetwork;
    using Eldeto.Adapters;
    using Xamarin.ActionbarSherlockBinding.App;
    using System.Threading;

#nullable enable
    public class SearchProductFragment : SherlockFragment, AbsListView.IOnScrollListener
    {		
        public static string TAG = "Found product fragment";
        private IFondProductFragmentListener? mListener;
        private SearchProductAdapter? adapter;
        private GridView? productList;
        private string? searchPhrase;
        private string? previousSearchPhrase;
        private View? mainView;
        private SearchProduct? mSearcher;
        private bool isWaitState;
        private Context? context;

        /// <summary>
        /// Number of the last page requested. 0 means none yet, and the first OnScroll request
        /// makes it 1.
        /// </summary>
        private int mCurrentPage;

        /// <summary>
        /// Lock taken by OnCreateView and SearchProducts around their view and phrase bookkeeping.
        /// </summary>
        private readonly object sync = new object();

        /// <summary>
        /// Item count at which the last page was requested. -1 lets the next qualifying OnScroll
        /// request a page whatever the count.
        /// </summary>
        private int prevTotalItemCount = -1;
        /// <summary>
        /// Every product received for the current phrase, across pages. Whether it is empty
        /// separates a failed first page from a failed later one.
        /// </summary>
        private readonly List<ProductInfo> foundList = new List<ProductInfo>();

        /// <summary>
        /// True until SearchProducts first sees a phrase while a view exists. That first phrase
        /// skips the paging reset.
        /// </summary>
        bool first = true;

        #region implementation

        public enum SearchProductState
        {
            Found,
            NotFound,
            Error
        }

        public interface IFondProductFragmentListener
        {
            void OnSelecteProduct(int ProductID);
            void OnSearchProductComleted(SearchProductState state);
            void OnMoreSearching();
            void OnMoreProductSearched(SearchProductState state);
        }

        public SearchProductFragment(Context? context)
        {
            this.context = context;
        }

        public SearchProductFragment() : base()
        {
            context = Application.Context;
        }

        public override void OnAttach(Activity? activity)
        {
            base.OnAttach(activity);

            try
            {
                // The parent fragment, which hosts this one through its ChildFragmentManager,
                // receives the results. A parent without the interface leaves mListener null.
                mListener = (IFondProductFragmentListener?)ParentFragment;
            }
            catch (System.Exception)
            {
                mListener = null;
            }
        }

        public override View? OnCreateView(LayoutInflater? inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            lock (this.sync)
            {
                // The inflated view is kept across view re-creation. A reused view is detached
                // from its old parent first, because an Android view can have only one parent.
                if (mainView == null)
                {
                    mainView = inflater!.Inflate(Resource.Layout.search_product_fragment, container, false);

                    productList = mainView.FindViewById<GridView>(Resource.Id.gridView_foundProduct);
                    productList.ItemClick += OnSelectedItem;
                    productList.SetOnScrollListener(this);
                }
                else
                {
                    ViewGroup? group = (ViewGroup?)mainView!.Parent;
                    if (group != null)
                    {
                        group.RemoveView(mainView);
                    }
                }
            }
            if (isWaitState)
            {
                SearchProducts(searchPhrase!);
                isWaitState = false;
            }
            return mainView;
        }

        void OnSelectedItem(object? sender, AdapterView.ItemClickEventArgs args)
        {
            mListener!.OnSelecteProduct(adapter!.GetItem(args.Position)!.ProductID);
        }

        public void SetListener(IFondProductFragmentListener listener)
        {
            mListener = listener;
        }

        public void Clear()
        {
            if (adapter != null)
                adapter.Clear();

            foundList.Clear();
        }

        /// <summary>
        /// With a view present, a new phrase resets paging so the next OnScroll fetches page 1
        /// again. The same phrase reports Found at once when results exist, or retries the current
        /// page when the last search ended in Error or NotFound. Without a view, the phrase waits
        /// for OnCreateView.
        /// </summary>
        public void SearchProducts(string phrase)
        {
            lock (this.sync)
            {

                searchPhrase = phrase;
                if (mainView != null)
                {
                    isWaitState = false;
                    if (previousSearchPhrase != searchPhrase)
                    {
                        previousSearchPhrase = searchPhrase;
                        if (first)
                        {
                            first = false;
                        }
                        else
                        {
                            mCurrentPage = 0;
                            prevTotalItemCount = -1;
                            mSearcher = null;
                            Clear();
                        }
                    }
                    else
                        if (foundList.Count > 0)
                        {
                            mListener!.OnSearchProductComleted(SearchProductState.Found);
                        }
                        else
                            if (mSearcher != null && (mSearcher.State == SearchState.Error || mSearcher.State == SearchState.NotFound))
                            {
                                AppMoreData();
                            }
                }
                else
                {
                    isWaitState = true;
                }
            }
        }

        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            // Requests the next page when the end is within four items and the count has changed
            // since the last request. For example, 20 items with 12 first visible and 4 visible
            // gives 16 >= 16, so the next page is fetched and prevTotalItemCount becomes 20. An
            // empty grid (0 >= -4) with the reset value -1 fetches page 1.
            if ((firstVisibleItem + visibleItemCount >= totalItemCount - 4 && totalItemCount != prevTotalItemCount) && searchPhrase != null)
            {
                prevTotalItemCount = totalItemCount;
                mCurrentPage++;
                // Page 1 is a fresh search, whose wait is already covered by the parent's spinner,
                // so only later pages raise the paging indicator.
                if (this.mCurrentPage != 1)
                {
                    mListener!.OnMoreSearching();
                }

                AppMoreData();
            }
        }

        /// <summary>
        /// The searcher is created and started on a new thread and becomes mSearcher. That makes
        /// any earlier searcher's results ignored.
        /// </summary>
        void AppMoreData()
        {
            new Thread(() =>
            {
                mSearcher = new SearchProduct(searchPhrase!, mCurrentPage);
                mSearcher.SearchCompleted += OnResultSearchProduct;
                mSearcher.SearchAsync();
            }).Start();
        }

        void OnResultSearchProduct(object? sender, SearchCompletedEventArgs<ProductInfo?> e)
        {
            // Drops results from superseded searchers, such as one cleared when the phrase
            // changed.
            if (sender != mSearcher){
                return;
            }
            if (ParentFragment == null || ParentFragment.IsDetached)
            {
                return;
            }

            if (e.State == SearchState.Found)
            {
                foundList.AddRange(e.FoundData!);
            }

            // Listener calls and adapter changes are posted to the main looper, because Android
            // views may only be touched on the UI thread.
            new Handler(context!.MainLooper).Post(() =>
            {
                switch (e.State)
                {
                    case SearchState.Error:
                        if (!IsDetached)
                        {
                            // An empty foundList means the whole search failed. Otherwise only
                            // this page failed, so the page number steps back and
                            // prevTotalItemCount is reset, and the next scroll requests the same
                            // page again.
                            if (foundList.Count == 0)
                            {
                                mListener!.OnSearchProductComleted(SearchProductState.Error);
                            }
                            else
                            {
                                mCurrentPage--;
                                prevTotalItemCount = -1;
                                mListener!.OnMoreProductSearched(SearchProductState.Error);
                            }
                        }
                        break;

                    case SearchState.NotFound:
                        if (!IsDetached)
                        {
                            if (foundList.Count == 0)
                            {
                                mListener!.OnSearchProductComleted(SearchProductState.NotFound);
                            }
                            else
                            {
                                mListener!.OnMoreProductSearched(SearchProductState.NotFound);
                            }
                        }
                        break;
                    case SearchState.Found:
                        // Page 1 gets a fresh adapter built from this page. Later pages are
                        // appended to the existing one.
                        if (mCurrentPage == 1)
                        {
                            if (!IsDetached)
                            {
                                mListener!.OnSearchProductComleted(SearchProductState.Found);
                            }
                            adapter = new SearchProductAdapter(context, e.FoundData!);
                            productList!.Adapter = adapter;
                        }
                        else
                        {
                            foreach (ProductInfo p in e.FoundData!)
                            {
                                adapter!.Add(p);
                            }

                            if (!IsDetached)
                            {
                                mListener!.OnMoreProductSearched(SearchProductState.Found);
                            }
                        }
                        break;
                    default:
                        break;
                }
            });


        }

        public void OnScrollStateChanged(AbsListView view, [global::Android.Runtime.GeneratedEnum] ScrollState scrollState)
        {
        }
        #endregion
    }
#nullable enable
}
