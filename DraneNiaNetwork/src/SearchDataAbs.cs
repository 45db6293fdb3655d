/*
 * Defines the common search flow over the ServerAPI singleton, with State starting at NotFound.
 * Subclasses send requests and pass this object to the asynchronous ServerAPI calls, and
 * ReceivedData and Error are the IGetAsyncResponseStatus callbacks. ReceivedData has the subclass
 * parse the reply, which also sets State, and then raises SearchCompleted with that State and
 * list. Error sets State to Error and raises the event with a null list.
 */
using System;
using System.Collections.Generic;
using DraneNiaNetwork.Async;
using System.Threading.Tasks;

namespace DraneNiaNetwork
{
    public abstract class SearchDataAbs<T> : IGetAsyncResponseStatus
    {
        public SearchState State { get; protected set; }
        public string SearchPhrase { get; protected set; }
        public int PageNumber { get; protected set; }

        protected ServerAPI mServer;

            
        public SearchDataAbs()
        {
            State = SearchState.NotFound;
            mServer = ServerAPI.GetInstance();
        }

        public abstract void SearchAsync();

        public abstract Task<List<T>> SearchTaskAsync();

        public abstract List<T> Search();

        #region EventArgs

        public event EventHandler<SearchCompletedEventArgs<T>> SearchCompleted;

        protected void OnSearchCompleted(SearchCompletedEventArgs<T> args)
        {
            // With no subscribers the event is not raised, and the result is only visible through
            // State.
            if (SearchCompleted != null)
                SearchCompleted(this, args);
        }

        #endregion

        protected abstract List<T> PrepareFoundList(string jsonData);

        #region IGetAsyncResponseStatus implementation
        
        public void ReceivedData(string jsonData)
        {
            // PrepareFoundList has to run before the event arguments are built, because it sets
            // the State they capture.
            List<T> foundList = PrepareFoundList(jsonData);
            OnSearchCompleted(new SearchCompletedEventArgs<T>(State, foundList));
        }

        public void Error(ServerErrors errorCode)
        {
            State = SearchState.Error;
            OnSearchCompleted(new SearchCompletedEventArgs<T>(State, null));
        }

        #endregion
    }
}
