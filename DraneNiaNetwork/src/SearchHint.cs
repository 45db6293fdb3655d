/*
 * Fetches search hints for a phrase through ServerAPI, blocking, event-based or Task-based, and
 * maps replies with HintSearchMapper into HintInfo items while setting State. No page number is
 * set, so PageNumber stays at its default of 0.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using DraneNiaMappers.Mappers;
using DraneNiaMappers.Models;

namespace DraneNiaNetwork
{
    public class SearchHint: SearchDataAbs<HintInfo>
    {
        /// <summary>
        /// This class has no SetParams, so the phrase is fixed for the life of the instance.
        /// </summary>
        public SearchHint(string searchPhrase) : base()
        {
            SearchPhrase = searchPhrase;
        }
       
        
        public override void SearchAsync()
        {
            mServer.GetSearchHintsAsync(SearchPhrase, this);
        }

        public override Task<List<HintInfo>> SearchTaskAsync()
        {
            var tcs = new TaskCompletionSource<List<HintInfo>>();

            // The handler removes itself on the first reply, so handlers do not pile up.
            void Handler(object sender, SearchCompletedEventArgs<HintInfo> e)
            {
                this.SearchCompleted -= Handler;
                tcs.TrySetResult(e.FoundData);
            }
            // An error completes the task with null rather than faulting it, because Error raises
            // the event with a null list.
            this.SearchCompleted += Handler;

            SearchAsync();

            return tcs.Task;
        }

        public override List<HintInfo> Search()
        {
            List<HintInfo> foundList = null;
            RequestResult searchResult = mServer.GetSearchHints(this.SearchPhrase);
            
            // When the code is not NO_ERRORS, no parsing is attempted; the method returns null and
            // State becomes Error.
            if (searchResult.resultCode == ServerErrors.NO_ERRORS)
                foundList = PrepareFoundList(searchResult.resultJsonString);
            else
                State = SearchState.Error;

            return foundList;
        }

        protected override List<HintInfo> PrepareFoundList(string jsonData)
        {
            List<HintInfo> foundList = null;
            var mapper =  new HintSearchMapper();
            try
            {
                var searchHintsList = mapper.ToObjectsList(jsonData);

                foundList = new List<HintInfo>();
                                
                foreach (var item in searchHintsList)
                    foundList.Add(new HintInfo(item));

                if (foundList.Count == 0)
                    this.State = SearchState.NotFound;
                else
                    this.State = SearchState.Found;
            }
            catch(Exception)
            {
                // The mapper and HintInfo exceptions are caught here. The method returns null, or
                // the partly built list if the failure happened inside the loop.
                this.State = SearchState.Error;
            }
           
           return foundList;
        }
    }
}
