using System;
using System.Collections.Generic;
using DraneNiaMappers;
using DraneNiaNetwork;
using DraneNiaNetwork.Async;
using JalleZo;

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

        /// <summary>
        /// Whether a day (DayInterval, in the same Unix seconds as the stored refresh time) has
        /// passed since the refresh recorded under the "UpdTs" key.
        /// </summary>
        protected static bool IsDayPassed(string updTsKey)
        {
            return TimestampConverter.GetCurrentTimestamp() - Timestamp.GetValue(updTsKey) >= TimestampData.DayInterval;
        }

        /// <summary>
        /// The end of a synchronous Update: a failed request gives its error, a reply goes through
        /// UpdateData.
        /// </summary>
        protected UpdatersResult UpdateFrom(RequestResult rr)
        {
            if (rr.resultCode != ServerErrors.NO_ERRORS)
                return GetUpdateErrorFromServerError(rr.resultCode);
            UpdateData(rr.resultJsonString);
            return ResultCode;
        }

        /// <summary>
        /// Maps the reply and sets ResultCode to COMPLETE; a reply that doesn't map, or maps to a
        /// null list, gives null and PARSING_ERROR, so callers can rely on a non-null list.
        /// </summary>
        protected List<T> ParseList<T>(JsonMapperAbs<T> mapper, string jsonData)
        {
            ResultCode = UpdatersResult.COMPLETE;
            List<T> listData = null;
            try
            {
                listData = mapper.ToObjectsList(jsonData);
            }
            catch (Exception)
            {
            }
            if (listData == null)
                ResultCode = UpdatersResult.PARSING_ERROR;
            return listData;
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
