using System;

namespace BraneTro
{
    /// <summary>
    /// Carries the outcome of an asynchronous update to UpdateComplete's handlers.
    /// </summary>
    public class UpdaterResultEventArgs : EventArgs, IUpdaterResult
    {
        public UpdatersResult Code { get; set; }

        public UpdaterResultEventArgs(UpdatersResult code)
        {
            Code = code;
        }
    }
}
