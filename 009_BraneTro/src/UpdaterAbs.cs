using System;
using DraneNiaNetwork;
using DraneNiaNetwork.Async;

namespace BraneTro
{
    /// <summary>
    /// Base of the updaters. Update asks the server and waits; UpdateAsync passes the updater itself
    /// as the listener, so the reply reaches UpdateData through ReceivedData, or sets ResultCode
    /// through Error, and then UpdateComplete is raised off the UI thread.
    /// </summary>
    public abstract class UpdaterAbs : IContentUpdater, IContentUpdaterAsync, IGetAsyncResponseStatus
    {
        public event EventHandler<UpdaterResultEventArgs> UpdateComplete;

        protected ServerAPI Server
        {
            get { return ServerAPI.GetInstance(); }
        }

        /// <summary>
        /// Outcome of the last UpdateData or failed request.
        /// </summary>
        protected UpdatersResult ResultCode { get; set; }

        public abstract UpdatersResult Update();

        public abstract void UpdateAsync();

        /// <summary>
        /// Parses the server's reply and stores it, setting ResultCode.
        /// </summary>
        protected abstract void UpdateData(string jsonData);

        /// <summary>
        /// A time-out gives TIME_OUT_ERROR; a failed connection and every other server error give
        /// INTERNET_ERROR.
        /// </summary>
        protected UpdatersResult GetUpdateErrorFromServerError(ServerErrors error)
        {
            if (error == ServerErrors.TIME_OUT)
                return UpdatersResult.TIME_OUT_ERROR;
            return UpdatersResult.INTERNET_ERROR;
        }

        public void ReceivedData(string jsonData)
        {
            UpdateData(jsonData);
            OnUpdateComplete();
        }

        public void Error(ServerErrors errorCode)
        {
            ResultCode = GetUpdateErrorFromServerError(errorCode);
            OnUpdateComplete();
        }

        private void OnUpdateComplete()
        {
            if (UpdateComplete != null)
                UpdateComplete(this, new UpdaterResultEventArgs(ResultCode));
        }
    }
}
