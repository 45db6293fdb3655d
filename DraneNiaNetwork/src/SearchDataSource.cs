/*
 * Searches data sources by phrase and page through ServerAPI in three ways: blocking with Search,
 * event-based with SearchAsync, or as a Task with SearchTaskAsync. Search and the base
 * ReceivedData callback both parse replies with PrepareFoundList, which maps the JSON to
 * DataSourceInfo items and sets State. SetParams changes the phrase and page so that one instance
 * can run further searches.
 */
using System;
using DraneNiaMappers.Mappers;
using DraneNiaMappers.Models;
using DraneNiaNetwork.Async;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DraneNiaNetwork
{

    public class SearchDataSource : SearchDataAbs<DataSourceInfo>
    {
    
        public override List<DataSourceInfo> Search()
        {
            List<DataSourceInfo> foundList = null;
            RequestResult searchResult = mServer.GetFoundDataSource(this.SearchPhrase, PageNumber);
            // A failed request returns null with State Error. A successful reply with no matches
            // returns an empty list with State NotFound.
            if (searchResult.resultCode == ServerErrors.NO_ERRORS)
                foundList = PrepareFoundList(searchResult.resultJsonString);
            else
                State = SearchState.Error;

            return foundList;
        }

        public override void SearchAsync()
        {
            mServer.GetFoundDataSourceAsync(this.SearchPhrase, PageNumber, this);
        }

        public override Task<List<DataSourceInfo>> SearchTaskAsync()
        {
            var tcs = new TaskCompletionSource<List<DataSourceInfo>>();

            // The handler removes itself on the first reply, so reusing one instance leaves no
            // earlier handlers subscribed.
            void Handler(object sender, SearchCompletedEventArgs<DataSourceInfo> e)
            {
                this.SearchCompleted -= Handler;
                tcs.TrySetResult(e.FoundData);
            }
            // Subscribing before SearchAsync means a reply delivered during that call is not
            // missed. Errors do not fault the task: Error raises the event with a null list, so
            // the task completes with null and callers check State.
            this.SearchCompleted += Handler;

            SearchAsync();

            return tcs.Task;
        }

        public SearchDataSource(string searchPhrase, int pageNumber) : base()
        {
            SearchPhrase = searchPhrase;
            PageNumber = pageNumber;
        }


        /// <summary>
        /// Only stores the values. The next Search, SearchAsync or SearchTaskAsync call uses them,
        /// and State keeps its last value until then.
        /// </summary>
        public void SetParams(string searchPhrase, int pageNumber)
        {
            SearchPhrase = searchPhrase;
            PageNumber = pageNumber;
        }

        protected override List<DataSourceInfo> PrepareFoundList(string jsonData)
        {
            List<DataSourceInfo> foundList = null;
            DataSourceSearchMapper mapper =  new DataSourceSearchMapper();
            try
            {
                List<FoundDataSourceMapped> foundSources = mapper.ToObjectsList(jsonData);

                foundList = new List<DataSourceInfo>();
                                
                foreach (var item in foundSources)
                    foundList.Add(new DataSourceInfo(item));
                
                // An empty list means the reply parsed but held no matches.
                if (foundList.Count == 0)
                    this.State = SearchState.NotFound;
                else
                    this.State = SearchState.Found;
            }
            catch(Exception)
            {
                // If the mapper throws, null is returned. If an item constructor throws inside the
                // loop, the partly filled list is returned. In both cases State is Error.
                this.State = SearchState.Error;
            }

            return foundList;
        }
    }
}
