/*
 * Shows the data sources of a top category or a channel in a list and tells a listener when the
 * list is empty, refreshed or tapped. OnCreateView builds the view and a DataSourcesAdapter, reads
 * a category or channel id from saved state or the arguments, and loads that record on a
 * background thread before calling ChangeCategory. ChangeCategory pushes the selection into the
 * adapter, and Update attaches the adapter or refreshes it, scrolling to the top after new
 * content. OnSaveInstanceState writes the ids and scroll position under the same keys.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Eldeto.Adapters;
using JalleZo;
using Vici.CoolStorage;
using Xamarin.ActionbarSherlockBinding.App;

namespace Eldeto.Fragments
{
	public class DataSourcesFragment : SherlockFragment, AbsListView.IOnScrollListener
	{
		public static readonly string TAG = "DataSourcesFragment";

    	/// <summary>
    	/// Bundle keys shared by OnCreateView and OnSaveInstanceState; category and channel ids are
    	/// stored as ints, where 0 means none.
    	/// </summary>
    	private static readonly string ScrollPosition = "Position";
    	public static readonly string ChannelData = "Channel";
		public static readonly string CategoryData = "Category";

        private int prevTotalItemCount = 0;
        
		private AbsListView listViewStores;
		private DataSourcesAdapter adapter;
		
		private TopCategory curCategory;
        private Channel curChannel;

		private View mainView;
		
		/// <summary>
		/// Set when ChangeCategory switches to a different category or channel; Update then scrolls
		/// to the top once and clears it.
		/// </summary>
		private bool isUpdatedContent;
		
		private Context context;
		
		private IDataSourceFragmentListener mListener;
		
		/// <summary>
		/// Implemented by the host activity or passed to SetFragmentListener; every call site
		/// checks mListener for null first.
		/// </summary>
		public interface IDataSourceFragmentListener
		{	
			void OnEmptyList();
			void OnSelectDataSource(DataSource item);
			void OnUpdatedSourcestData();
		}
		
		public DataSourcesFragment (Context context)
		{
			this.context = context;
		}
        
		/// <summary>
		/// Without a context argument it falls back to the application context, which InitUI uses
		/// to get the layout inflater.
		/// </summary>
		public DataSourcesFragment ()
		{
			context = Android.App.Application.Context;
		}
        
        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
        }

        public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
        {
        }
        
        public override void OnAttach(Activity activity)
		{
			base.OnAttach(activity);
			
            try {
				// An activity that does not implement the listener is accepted silently, and
				// mListener keeps its previous value.
				mListener = (IDataSourceFragmentListener)activity;
            } catch (Exception) {
				
			}
		}
		
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View mView = InitUI(inflater);
			adapter = new DataSourcesAdapter (Activity);
			
            // Saved state takes priority over the arguments; the chosen bundle must be non-null,
            // since GetInt is called on it unconditionally.
            Bundle bundle = null;
            
            if (savedInstanceState != null)
                bundle = savedInstanceState;
            else
                bundle = Arguments;
            
			listViewStores.SmoothScrollToPosition(bundle.GetInt(ScrollPosition, 0));
			
			// A category id wins over a channel id; the record is read on a new thread, and
			// ChangeCategory runs on that thread.
			int id = bundle.GetInt(CategoryData, 0);
			if (id != 0)
			{
				new Thread(new ThreadStart(delegate() {
					ChangeCategory(CSObject<TopCategory, int>.ReadSafe(id));
				})).Start();
			}
			else
			{
				id = bundle.GetInt(ChannelData, 0);
				if (id != 0)
				{
					new Thread(new ThreadStart(delegate() {
						 ChangeCategory(CSObject<Channel, int>.ReadSafe(id));
					})).Start();
				}
				else if (savedInstanceState == bundle)
				{
					// Saved state had neither id, so the arguments are tried in the same order,
					// category first.
					bundle = Arguments;
					id = bundle.GetInt(CategoryData, 0);
					if (id != 0)
					{
						new Thread(new ThreadStart(delegate() {
							ChangeCategory(CSObject<TopCategory, int>.ReadSafe(id));
						})).Start();
					}
					else
					{
						id = bundle.GetInt(ChannelData, 0);
						if (id != 0)
						{
							new Thread(new ThreadStart(delegate() {
								ChangeCategory(CSObject<Channel, int>.ReadSafe(id));
						    })).Start();
						}
					}
				}
			}
			return mView;
		}
        
		private View InitUI(LayoutInflater inflater)
		{
        	// The inflater passed in is replaced by one from the stored context, and the view is
        	// inflated without a parent.
        	inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            var view = inflater.Inflate(Resource.Layout.data_sources, null, false);
            listViewStores = (AbsListView)view.FindViewById(Resource.Id.data_sources_list);
            
            // Taps go to SelectedDataSource, which maps the tapped position through the adapter.
            listViewStores.ItemClick += SelectedDataSource;
			
			return view;
		}
		
		private void FireEmptyList()
		{
			if (mListener != null)
				mListener.OnEmptyList();
		}
		
		public void SelectedDataSource(object sender, AdapterView.ItemClickEventArgs args)
		{
			if (mListener != null)
				mListener.OnSelectDataSource(adapter.GetItem(args.Position));
		}
		
		public void ChangeCategory (TopCategory newCategory)
		{
			// Same category as before: only reload rows and report. A null category does nothing.
			if (newCategory == null || newCategory == curCategory) 
			{
				if (newCategory == null)
					return;
				isUpdatedContent = false;
				if (adapter != null)
				{ 
					adapter.ChangeData();
					// An empty reload reports OnEmptyList and skips OnUpdatedSourcestData.
					if (adapter.Count == 0) 
					{
						FireEmptyList();
						return;						
					}
				}
				if (mListener != null)
					mListener.OnUpdatedSourcestData();
			}
			else
			{
				// New category: flag the scroll reset for Update, drop any channel and reload the
				// adapter. CheckContains may report emptiness, but OnUpdatedSourcestData is still
				// sent.
				isUpdatedContent = true;	
				curCategory = newCategory;
				curChannel = null;
				// Before OnCreateView has created the adapter, only the selection fields change.
				if (adapter == null)
					return;
				adapter.ReplaceData(newCategory);
				CheckContains();
				if (mListener != null)
					mListener.OnUpdatedSourcestData();
			}
		}
        
		/// <summary>
		/// Channel counterpart of the category overload; it clears curCategory instead and reloads
		/// through ReplaceData(Channel).
		/// </summary>
		public void ChangeCategory (Channel newChannel)
		{
			if (newChannel == null || newChannel == curChannel) 
			{
				if (newChannel == null)
					return;
				isUpdatedContent = false;
				if (adapter != null)
				{ 
					adapter.ChangeData();
					if (adapter.Count == 0) 
					{
						FireEmptyList();
						return;						
					}
				}
				if (mListener != null)
					mListener.OnUpdatedSourcestData();
			}
			else
			{
				isUpdatedContent = true;	
				curCategory = null;
				curChannel = newChannel;
				if (adapter == null)
					return;
				adapter.ReplaceData(curChannel);
				CheckContains();
				if (mListener != null)
					mListener.OnUpdatedSourcestData();
			}
		}
		
		public void Update()
		{
            if (adapter != null)
			{
				if (isUpdatedContent)
				{
					listViewStores.SmoothScrollToPosition(0);
					isUpdatedContent = false;
				}
				// The first Update attaches the adapter; later calls only notify it of changes.
				if (((AdapterView<IListAdapter>)listViewStores).Adapter == null)
				    ((AdapterView<IListAdapter>)listViewStores).Adapter = adapter;
				else
				    adapter.Refresh();
			}
		}
		
		private void CheckContains () 
		{
			if (adapter.Count == 0)
			{
				FireEmptyList();
			}
		}
		
		public void SetFragmentListener (IDataSourceFragmentListener listener)
		{
			this.mListener = listener;
		}
		
		public override void OnSaveInstanceState (Bundle state)
		{
            // Only the active selection's id is saved, because ChangeCategory nulls the other
            // field. The first visible row is saved for the scroll on restore.
            if (curChannel != null)
 			    state.PutInt(ChannelData, curChannel.ChannelID);
			if (curCategory != null)
				state.PutInt(CategoryData, curCategory.CategoryID);
			state.PutInt(ScrollPosition, listViewStores.FirstVisiblePosition);
			base.OnSaveInstanceState (state);
		}
    }
}
