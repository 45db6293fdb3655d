/*
 * Shows paged search results for data sources in a list and loads the next page as the user
 * scrolls near the end. Progress is reported to a listener, which is normally the parent fragment.
 * SearchDataSource records the phrase and defers the work until the view exists. OnScroll advances
 * mCurrentPage and starts a SearchDataSource query on a worker thread. Replies come back through
 * OnResultSearchDataSource, which ignores stale searchers, adds to foundList and posts UI changes
 * to the main looper. A failed later page rolls the page counter back so scrolling retries it.
 */
using System;
using System.Threading;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Eldeto.Adapters;
using Xamarin.ActionbarSherlockBinding.App;
using DraneNiaNetwork;

namespace Eldeto.Fragments
{
    public class SearchDataSourcesFragment : SherlockFragment, AbsListView.IOnScrollListener
    {
        public interface IOnSearchFDSragmentListener
        {
            void OnSelectDataSource(int DataSourceID);
            void OnSearchDSCompeled(SearchDSState state);
            void OnMoreSearching();
            void OnMoreDSSearched(SearchDSState state);                
        }

        public enum SearchDSState
        {
            Found,
            NotFound,
            Error
        }

        /// <summary>
        /// -1 never equals a real item count, so the first qualifying OnScroll after a reset always
        /// starts a load.
        /// </summary>
        private int prevTotalItemCount = -1;
        public static readonly string TAG = "Found datasource fragment";

        private IOnSearchFDSragmentListener mListener;

        private string searchPhrase;
        private string previousSearchPhrase;

        private AbsListView listViewStores;
        private View mainView;
        private SearchDataSourceAdapter adapter;

        /// <summary>
        /// Makes the first phrase change after the view exists only record the phrase and leave
        /// loading to OnScroll.
        /// </summary>
        private bool first = true;

        private SearchDataSource mSearcher;

        private List<DataSourceInfo> foundList = new List<DataSourceInfo>();
        private int mCurrentPage;

        private bool isBigScreen;
        private bool isShowData = true;
        /// <summary>
        /// Set when a search arrives before the view exists; OnCreateView replays the search and
        /// clears the flag.
        /// </summary>
        private bool isWaitState;

        private Context context;
        
        /// <summary>
        /// Guards mainView creation and the phrase and state updates in SearchDataSource against
        /// each other.
        /// </summary>
        object sync = new object();

        public SearchDataSourcesFragment(Context context) :base()
        {
            this.context = context;
        }

        public SearchDataSourcesFragment()
        {
            context = Application.Context;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);

            if (Resources.GetBoolean(Resource.Boolean.isTablet))
                isBigScreen = true;
            else
                isBigScreen = false;

            try
            {
                // If the parent does not implement the interface, the cast throws and the listener
                // stays null until SetFragmentListener supplies one.
                mListener = (IOnSearchFDSragmentListener)ParentFragment;
            }
            catch (Exception)
            {
                mListener = null;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            lock (sync)
            {
                if (mainView == null)
                    mainView = InitUI(inflater);
                else
                {
                    // The cached view is reused across OnCreateView calls, so it must leave its
                    // old parent first; Android rejects adding a view that already has a parent.
                    var parent = (ViewGroup)mainView.Parent;
                    if (parent != null)
                        parent.RemoveView(mainView);
                }
            }

            if (isWaitState)
            {
                SearchDataSource(searchPhrase);
                isWaitState = false;
            }

            return mainView;
        }

        private View InitUI(LayoutInflater inflater)
        {
            View view = inflater.Inflate(Resource.Layout.SearchDSFragmentLayout, null, false);

            listViewStores = (AbsListView)view.FindViewById(Resource.Id.storeslistview);
            // On phones the list gets a loading header and footer. The header shifts item
            // positions by one, which SelectedDataSource undoes.
            if (!isBigScreen)
            {
                (listViewStores as ListView).AddHeaderView(inflater.Inflate(Resource.Layout.LoadingEntryList, null, false), null, false);
                (listViewStores as ListView).AddFooterView(inflater.Inflate(Resource.Layout.LoadingEntryList, null, false), null, false);
            }
            listViewStores.ItemClick += SelectedDataSource;
            listViewStores.SetOnScrollListener(this);
            return view;
        }

        private void OnResultSearchDataSource(object sender, SearchCompletedEventArgs<DataSourceInfo> e)
        {            
            // mSearcher is replaced for each page and nulled on a new phrase, so late replies from
            // older searchers are dropped.
            if (sender != mSearcher || ParentFragment == null || ParentFragment.IsDetached)
                return;

            // foundList is updated on the searcher's thread before the UI post, so the counts
            // checked below already include this page.
            if (e.State == SearchState.Found)
                foundList.AddRange(e.FoundData);

            new Handler(context.MainLooper).Post(() =>
            {
                switch (e.State)
                {
                    case SearchState.Found:
                        // Page 1 gets a new adapter holding only this reply; later pages append to
                        // the existing adapter.
                        if (mCurrentPage == 1) //first values for listview
                        {
                            if (!IsDetached)
                                mListener.OnSearchDSCompeled(SearchDSState.Found);

                            adapter = new SearchDataSourceAdapter(context, e.FoundData);
                            listViewStores.Adapter = adapter;
                        }
                        else
                        {
                            foreach (var item in e.FoundData)
                                adapter.Add(item);

                            if (!IsDetached)
                                mListener.OnMoreDSSearched(SearchDSState.Found);
                        }
                        break;
                    case SearchState.NotFound:
                        if (!IsDetached)
                        {
                            // An empty foundList means nothing was ever found for this phrase, so
                            // the whole search is reported; otherwise only the extra page is.
                            if (foundList.Count == 0)
                                mListener.OnSearchDSCompeled(SearchDSState.NotFound);
                            else
                                mListener.OnMoreDSSearched(SearchDSState.NotFound);
                        }
                        break;
                    case SearchState.Error:
                        if (!IsDetached)
                        {
                            if (foundList.Count == 0)
                                mListener.OnSearchDSCompeled(SearchDSState.Error);
                            else
                            {
                                // Rolling back the page and the count sentinel makes the next
                                // scroll near the end request the same page again.
                                mCurrentPage--;
                                prevTotalItemCount = -1;
                                mListener.OnMoreDSSearched(SearchDSState.Error);
                            }
                        }
                        break;
                    default:
                        break;
                }
            });                 
        }

        public void SearchDataSource(string phrase)
        {     
            lock (sync)
            {
                this.searchPhrase = phrase;

                if (mainView == null)
                {
                    isWaitState = true;
                }
                else
                {
                    isWaitState = false;
                    // A new phrase resets paging and clears results without loading anything.
                    // Example: after the reset, OnScroll sees the sentinel, sets mCurrentPage to 1
                    // and loads the first page.
                    if (previousSearchPhrase != searchPhrase)
                    {
                        previousSearchPhrase = searchPhrase;
                        if (first)
                        {
                            first = false;
                            return;
                        }
                        mCurrentPage = 0;
                        prevTotalItemCount = -1;
                        mSearcher = null;
                        Clear();
                        return;
                    }

                    // The same phrase again re-reports existing results, or reloads the current
                    // page if none were found.
                    if(foundList.Count > 0)
                        mListener.OnSearchDSCompeled(SearchDSState.Found);
                    else
                        AppMoreData();
                }                      
            }
        }

        public void Clear()
        {
            if (adapter != null)
                adapter.Clear();
            foundList.Clear();
        }

        public void SelectedDataSource(object sender, AdapterView.ItemClickEventArgs args)
        {
            if (mListener != null)
            {
                if(isBigScreen)
                    mListener.OnSelectDataSource(adapter.GetItem(args.Position).DataSourceID);
                else
                    mListener.OnSelectDataSource(adapter.GetItem(args.Position - 1).DataSourceID);
            }                
        }

        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            // Fires when the last visible item is within three of the end. Example: 20 items with
            // the first visible at 12 and 6 visible gives 18 ≥ 17.
            if (firstVisibleItem + visibleItemCount >= totalItemCount - 3)
            {
                // Requires a new item count, so repeated scroll events at the same length request
                // a page only once; nothing loads before a phrase is set.
                if (totalItemCount != prevTotalItemCount && searchPhrase != null)
                {
                    prevTotalItemCount = totalItemCount;
                    mCurrentPage++;

                    // Page 1 is announced through OnSearchDSCompeled when it arrives, so only
                    // later pages announce OnMoreSearching.
                    if (mCurrentPage != 1)
                        mListener.OnMoreSearching();

                    AppMoreData();
                }
            }
        }

        public void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState)
        {
            
        }

        public void SetFragmentListener(IOnSearchFDSragmentListener listener)
        {
            mListener = listener;
        }

        /// <summary>
        /// searchPhrase and mCurrentPage are read when the thread runs, and the new searcher
        /// becomes mSearcher so only its reply is accepted.
        /// </summary>
        private void AppMoreData()
        {
            new Thread(new ThreadStart(() =>
            {                
                mSearcher = new SearchDataSource(searchPhrase,mCurrentPage);
                mSearcher.SearchCompleted += OnResultSearchDataSource;
                mSearcher.SearchAsync();
            })).Start();
        }
    }
}
