/*
 * Feeds data-source logos to an Android list view, taking its rows from one of two places: a
 * FetchedResultManager over active data sources tied to a channel, or the active ordered data
 * sources of a top category. ReplaceData picks the source and clears the other selection, then
 * ChangeData loads the rows. Count and GetItem read whichever source the IsChannelStores flag
 * selects. GetView fills each row's NetworkImageView with the logo through the shared
 * ImageLoadManager loader.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using JalleZo;
using Eldeto.Content;
using Vici.CoolStorage;
using Com.Android.Volley.Toolbox;

namespace Eldeto.Adapters
{	
	/// <summary>
	/// The adapter is its own listener so dataManager can report to it, but the four change
	/// callbacks below do nothing, so the list only changes on screen through Refresh or
	/// ChangeData.
	/// </summary>
	public class DataSourcesAdapter: BaseEndlessAdapter<Boolean>, IFetchedResultManagerListener
	{
		private int idStoreItem = Resource.Layout.DataSourceItem;

        private FetchedResultManager<DataSource> dataManager;
      
        private TopCategory curTopCategory;
        private Channel curChannel;

        /// <summary>
        /// True when rows come from dataManager (channel mode), false when they come from
        /// orderedDataSources (category mode).
        /// </summary>
        private bool IsChannelStores;
		
		/// <summary>
		/// Filled only in category mode; ChangeData sets it to null first, so in channel mode it
		/// holds nothing.
		/// </summary>
		private CSList<OrderedDataSource> orderedDataSources;		

        public DataSourcesAdapter (Context context):base (context)
		{
            dataManager = new FetchedResultManager<DataSource>(this);
		}

		public void InsertObject (Int32 index)
        {
        }

        public void UpdateObject (Int32 index)
        {
		}
		
		public void RemoveObject (Int32 index)
		{
		}

        public void MoveObject (Int32 fromIndex, Int32 toIndex)
        {
        }
		
		protected override int GetIdConvertView ()
		{
			return idStoreItem;
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder viewHolder = null;
			
			// The convertView passed in is replaced here, so every call inflates a new row and a
			// new holder whose id starts at -1.
			convertView = GetConvertView();
			if (convertView != null)
			{
                viewHolder = new ViewHolder();
                viewHolder.imageViewPreview = convertView.FindViewById<NetworkImageView>(Resource.Id.dataSourcesPreview1);
				viewHolder.imageViewPreview.SetDefaultImageResId(Resource.Drawable.default_image);

                convertView.Tag = viewHolder;
			}
			// If no row could be inflated, the method returns null without reading the item.
			if (viewHolder != null)
            {
				DataSource source = null;
				
                source = this.GetItem(position);

                int newId = source.DataSourceID;
                // The id check skips setting the logo again when the holder already shows this
                // source; a fresh holder has id -1, so the URL is set on first bind.
                if (viewHolder.id != newId)
                {
                    viewHolder.id = newId;
                    string url = source.LogoURL;
					NetworkImageView imageView = viewHolder.imageViewPreview;
					// LogoURL is a relative path; MediaLoader turns it into a full URL before the
					// shared Volley loader fetches it.
					imageView.SetImageUrl(DraneNiaNetwork.MediaLoader.UrlFromRelativePath(url), ImageLoadManager.GetInstance().Loader);
                }
            }
           
            return convertView;
		}
		
		public void ReplaceData(TopCategory category)
		{
			curTopCategory = category;
            curChannel = null;
            IsChannelStores = false;
			ChangeData();
		}
        
		public void ReplaceData(Channel channel)
		{
			IsChannelStores = true;
            curTopCategory = null;
            curChannel = channel;
			ChangeData();
		}
		
        public void Refresh()
        {
            NotifyDataSetChanged();            
        }
        
		/// <summary>
		/// Reloads rows for the current selection; with neither a channel nor a category set, it
		/// returns and keeps the old rows.
		/// </summary>
		public void ChangeData()
		{
            if (curChannel == null && curTopCategory == null)
			    return;

            CSList<DataSource> sources = null;
			orderedDataSources = null;
			
            if (IsChannelStores)
            {
                // Channel mode: active data sources that have at least one active top category in
                // this channel.
                sources = CSObject<DataSource, int>.List("Active = 1 and has(TopCategories where (Active = 1 and Channel = @channel))", "@channel", curChannel);
                dataManager.SetupManager(sources);
            }
            else
			{
                // Category mode tears down the channel manager first so it stops tracking the
                // channel query.
                if (dataManager.IsSetUp)
                    dataManager.DeSetupManager();
				orderedDataSources = curTopCategory.OrderedDataSources.FilteredBy("DataSource.Active = 1");
            }
        }
		
		/// <summary>
		/// Returns 0 in category mode when no list has been loaded yet, for example before any
		/// ReplaceData call.
		/// </summary>
		public override int Count
		{
			get 
			{
                if (IsChannelStores)
                    return dataManager.NumberOfObjects;
                else if (orderedDataSources != null)
                    return orderedDataSources.Count;

				return 0;
			}
		}
		
		/// <summary>
		/// No bounds check: position must be below Count for the current mode.
		/// </summary>
		public DataSource GetItem(int position)
		{
            if (IsChannelStores)
                return dataManager.GetObject(position);
            else
			    return orderedDataSources[position].DataSource;
		}

		protected override List<bool> GetMoreData()
		{
			return null;
		}

        /// <summary>
        /// The holder lives in the row's Tag, which takes a Java object, hence the Java.Lang.Object
        /// base.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
			public NetworkImageView imageViewPreview;
            public int id = -1;
        }
	}
}
