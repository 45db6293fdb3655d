using System;
using System.Collections.Generic;

namespace DraneNiaNetwork
{
    /// <summary>
    /// Carries a finished search's State and result list to SearchCompleted handlers; both are set
    /// once in the constructor.
    /// </summary>
    public class SearchCompletedEventArgs<T> : EventArgs
    {
        public SearchState State { get; private set;}
        public List<T> FoundData { get; private set;}

        public SearchCompletedEventArgs(SearchState state, List<T> foundData)
        {
            State = state;
            FoundData = foundData;
        }
    }
}
