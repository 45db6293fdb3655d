/*
 * Searches products by phrase and page through ServerAPI, blocking, event-based or Task-based.
 * Replies are mapped with ProductSearchMapper into ProductInfo items while State is set. SetParams
 * lets one instance be reused for another phrase or page.
 */
using System;
using DraneNiaNetwork.Async;
using System.Threading.Tasks;
using DraneNiaMappers.Mappers;
using DraneNiaMappers.Models;
using System.Collections.Generic;

namespace DraneNiaNetwork
{

    public class SearchProduct : SearchDataAbs<ProductInfo>
    {
        public override List<ProductInfo> Search()
        {
            List<ProductInfo> foundList = null;
            RequestResult searchResult = mServer.GetFoundProduct(this.SearchPhrase, PageNumber);
            // Example: a NO_ERRORS reply with three products gives a three-item list and State
            // Found; any other code gives null and State Error.
            if (searchResult.resultCode == ServerErrors.NO_ERRORS)
                foundList = PrepareFoundList(searchResult.resultJsonString);
            else
                State = SearchState.Error;

            return foundList;
        }

        public override void SearchAsync()
        {
            mServer.GetFoundProductAsync(this.SearchPhrase, PageNumber, this);
        }

        public override Task<List<ProductInfo>> SearchTaskAsync()
        {
            var tcs = new TaskCompletionSource<List<ProductInfo>>();

            // The handler removes itself on the first reply, so handlers do not pile up.
            void Handler(object sender, SearchCompletedEventArgs<ProductInfo> e)
            {
                this.SearchCompleted -= Handler;
                tcs.TrySetResult(e.FoundData);
            }
            // Subscribing before SearchAsync means a reply raised during that call still completes
            // the task. On error the task completes with null.
            this.SearchCompleted += Handler;

            SearchAsync();

            return tcs.Task;
        }

        public SearchProduct(string searchPhrase, int pageNumber) : base()
        {
            SearchPhrase = searchPhrase;
            PageNumber = pageNumber;
        }
        

        /// <summary>
        /// Takes effect on the next search call; State is left as it was.
        /// </summary>
        public void SetParams(string searchPhrase, int pageNumber)
        {
           SearchPhrase = searchPhrase;
           PageNumber = pageNumber;
        }

        protected override List<ProductInfo> PrepareFoundList(string jsonData)
        {
            List<ProductInfo> foundList = null;
            ProductSearchMapper  mapper = new  ProductSearchMapper();
            try
            {
                var productsList = mapper.ToObjectsList(jsonData);

                foundList = new List<ProductInfo>();
                                
                foreach (var item in productsList)
                    foundList.Add(new ProductInfo(item));

                // The State set here is what ReceivedData passes in SearchCompleted, so async
                // listeners get Found, NotFound or Error along with the list.
                if (foundList.Count == 0)
                    this.State = SearchState.NotFound;
                else
                    this.State = SearchState.Found;
            }
            catch(Exception)
            {
                // On failure the return is null, or a partial list if an item constructor threw
                // during the loop.
                this.State = SearchState.Error;
            }
            return foundList;
        }
    }
}
