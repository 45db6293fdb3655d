/*
 * Sends JSON POST requests to the content server with the device ID in an X-Device header, and
 * queues file downloads. DoRequest blocks and returns the response text along with an error code.
 * DoAsyncRequest chains BeginGetRequestStream and BeginGetResponse callbacks that report to a
 * listener. Downloads wait in a priority list and run up to two at a time, each on its own
 * TimeoutWebClient. Callers and WebClient completion events share the waiting list and the running
 * dictionary, so every change to them happens under one lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Android.App;
using DraneNiaNetwork;
using DraneNiaNetwork.Async;
using Org.Json;
using System.Text;

namespace DraneNiaNetwork
{
    public abstract class ServerAbs
    {
        /// <summary>
        /// Guards downloadsList and activeDownloads; the private queue helpers expect their caller
        /// to hold it already.
        /// </summary>
        object locker = new object();
        
        /// <summary>
        /// Sent as the X-Device header on every request and download, and read when each request or
        /// download client is created.
        /// </summary>
        protected string DeviceID
        {
            get; set;
        }

        /// <summary>
        /// Twelve seconds, applied as both Timeout and ReadWriteTimeout to synchronous and
        /// asynchronous requests.
        /// </summary>
        private const int DefaultTimeout = 12000;
        /// <summary>
        /// Running downloads are keyed by URI here, while waiting ones sit in downloadsList. A URI
        /// is never in both, because DownloadFileAsync checks both first and StartDownloadFile
        /// removes a holder from the list before adding it here.
        /// </summary>
        private Dictionary<string, DownloadContentHolder> activeDownloads = new Dictionary<string, DownloadContentHolder>();
        private List<DownloadContentHolder> downloadsList = new List<DownloadContentHolder>();

        private const string HeaderKey = "X-Device";

        /// <summary>
        /// Перед методом всегда выполняем проверку на наличие в действующих и в ожидании.
        /// </summary>
        private bool InQueue(string identifier)
        {
            // Checks only the waiting downloads, comparing URIs as exact, case-sensitive strings.
            foreach (DownloadContentHolder holder in downloadsList)
            {
                if (holder.uri == identifier)
                    return true;
            }
            return false;
        }

        private DownloadContentHolder GetHolderFromQueue(string identifier)
        {
            // Returns null when nothing matches; a URI is never queued twice, so at most one
            // holder can match.
            DownloadContentHolder result = null;
            foreach (DownloadContentHolder holder in downloadsList)
            {
                if (holder.uri == identifier)
                    result = holder;
            }
            return result;
        }

        private void RemoveFromQueue(string identifier)
        {
            // The match is removed after the loop, because removing from a List during foreach
            // throws InvalidOperationException.
            DownloadContentHolder holderDelete = null;
            foreach (DownloadContentHolder holder in downloadsList)
            {
                if (holder.uri == identifier)
                    holderDelete = holder;
            }
            if (holderDelete != null)
            {
                downloadsList.Remove(holderDelete);
            }
        }

        protected string ExecuteRequest(string url, string requestParams)
        {
            // Blocks until the whole body is read. Exceptions, including timeouts and HTTP error
            // statuses, propagate to DoRequest, which maps them to error codes.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json charset=UTF-8";
            request.Headers.Add(HeaderKey, DeviceID);
            request.ReadWriteTimeout = DefaultTimeout;
            request.Timeout = DefaultTimeout;
            using (var writer = new StreamWriter(request.GetRequestStream()))
            {
                writer.Write(requestParams);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                string result;
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
                return result;
            }
        }

        protected void ExecuteAsyncRequest(string url, string requestParams, IGetAsyncResponseStatus listener)
        {
            // Returns at once. GetRequestStreamCallback writes the body and GetResponseCallback
            // reads the reply, and the listener hears the result on whichever thread completes
            // those calls.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.Headers.Add(HeaderKey, DeviceID);
            request.ContentType = "application/json charset=UTF-8";
            AsyncRequestState state = new AsyncRequestState(request, listener, requestParams);

            request.BeginGetRequestStream(new AsyncCallback(GetRequestStreamCallback), state);
        }

        /// <summary>
        /// Travels as AsyncState through both static callbacks, giving them the request, the body
        /// and the listener; its constructor also applies the timeouts.
        /// </summary>
        private class AsyncRequestState
        {
            public string requestData;
            public HttpWebRequest request;
            public IGetAsyncResponseStatus listener;

            public AsyncRequestState(HttpWebRequest _request, IGetAsyncResponseStatus _listener, string data)
            {
                requestData = data;
                request = _request;
                request.Timeout = DefaultTimeout;
                request.ReadWriteTimeout = DefaultTimeout;
                listener = _listener;
            }
        }

        private static void GetRequestStreamCallback(IAsyncResult asynchronousResult)
        {
            // Failures here occur while connecting or sending, so any non-timeout WebException is
            // reported as CONNECTION_ERROR.
            AsyncRequestState state = (AsyncRequestState)asynchronousResult.AsyncState;
            try
            {
                HttpWebRequest request = state.request;
                using (Stream postStream = request.EndGetRequestStream(asynchronousResult))
                {
                    byte[] tempBytes = UTF8Encoding.UTF8.GetBytes(state.requestData);
                    postStream.Write(tempBytes, 0, tempBytes.Length);
                }
                // Only on this path does cleanup pass to GetResponseCallback; both catch blocks
                // abort the request and clear the state themselves.
                request.BeginGetResponse(GetResponseCallback, state);
            }
            catch (WebException ex)
            {
                switch (ex.Status)
                {
                    case WebExceptionStatus.Timeout:
                        state.listener.Error(ServerErrors.TIME_OUT);
                        break;
                    default:
                        state.listener.Error(ServerErrors.CONNECTION_ERROR);
                        break;
                }

                state.request.Abort();
                state.listener = null;
                state.request = null;
                state = null;
            }
            catch
            {
                state.listener.Error(ServerErrors.OTHER_WEB_ERROR);

                state.request.Abort();
                state.request = null;
                state.listener = null;
                state = null;
            }
        }

        private static void GetResponseCallback(IAsyncResult asynchronousResult)
        {
            // EndGetResponse throws a WebException for HTTP error statuses, so those, like other
            // non-timeout failures at this stage, become RESPONSE_ERROR.
            AsyncRequestState state = (AsyncRequestState)asynchronousResult.AsyncState;
            try
            {
                using (var response = (HttpWebResponse)state.request.EndGetResponse(asynchronousResult))
                {
                    Stream stream = response.GetResponseStream();
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string jsonString = reader.ReadToEnd();
                        // ReceivedData runs inside the try, so if it throws, the same listener
                        // then also receives Error.
                        state.listener.ReceivedData(jsonString);
                        stream.Close();
                    }
                }
            }
            catch (WebException ex)
            {
                switch (ex.Status)
                {
                    case WebExceptionStatus.Timeout:
                        state.listener.Error(ServerErrors.TIME_OUT);
                        break;
                    default:
                        state.listener.Error(ServerErrors.RESPONSE_ERROR);
                        break;
                }
            }
            catch
            {
                state.listener.Error(ServerErrors.OTHER_WEB_ERROR);
            }
            finally
            {
                // Runs on every outcome, aborting the request and dropping both references.
                state.listener = null;
                state.request.Abort();
                state.request = null;
                state = null;
            }
        }

        #region Download File Async Manager

        /// <summary>
        /// One requested download: uri is the key in both collections, webClient stays null until
        /// the download starts, and a later request for the same URI can replace listener.
        /// </summary>
        private class DownloadContentHolder
        {
            public string uri;
            public string path;
            public IDownloadFileStatus listener;
            public DownloadPriority priority;
            public TimeoutWebClient webClient;

            public DownloadContentHolder(string uri, string path, IDownloadFileStatus listener, DownloadPriority priority)
            {
                this.uri = uri;
                this.path = path;
                this.listener = listener;
                this.priority = priority;
            }
        }

        private DownloadContentHolder DequeueNextDownloadHolder()
        {
            DownloadContentHolder holder = PeekNextDownloadHolder();
            if (holder != null)
                downloadsList.Remove(holder);
            return holder;
        }

        private DownloadContentHolder PeekNextDownloadHolder()
        {
            // The highest priority wins. The strict comparison keeps the earliest-added holder
            // among equals, so each priority level is first in, first out; for example, [Normal A,
            // High B, High C] yields B.
            DownloadContentHolder holder = null;
            if (downloadsList.Count > 0)
            {
                holder = downloadsList[0];
                for (int i = 1; i < downloadsList.Count; i++)
                {
                    if (holder.priority < downloadsList[i].priority)
                        holder = downloadsList[i];
                }
            }
            return holder;
        }

        private void StartDownloadFile()
        {
            // Both callers hold the lock. The download started is the best waiting one, which is
            // not necessarily the newest.
            DownloadContentHolder holder = DequeueNextDownloadHolder();
            if (holder != null)
            {
                TimeoutWebClient webClient = new TimeoutWebClient();
                // The holder is passed as userState so the shared handlers know which download
                // raised each event.
                webClient.DownloadProgressChanged += DownloadProgressChanged;
                webClient.DownloadFileCompleted += DownloadFileCompleted;
                webClient.Headers.Add(HeaderKey, DeviceID);
                holder.webClient = webClient;
                Uri address;
                try
                {
                    address = new Uri(holder.uri);
                }
                catch (UriFormatException)
                {
                    // A malformed URI is reported and the next waiting download is tried at once,
                    // so a bad entry does not leave the slot empty.
                    holder.listener.ErrorDownloadFile(ServerErrors.OTHER_WEB_ERROR, holder.uri);
                    StartDownloadFile();
                    return;
                }
                activeDownloads.Add(holder.uri, holder);
                webClient.DownloadFileAsync(address, holder.path, holder);
            }
        }

        private void DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            DownloadContentHolder contentHolder = null;
            // Under the lock, the finished download frees its slot and the next one starts. The
            // listener is told only afterwards, outside the lock, so a slow listener does not hold
            // up the queue.
            lock (locker)
            {
                contentHolder = (DownloadContentHolder)e.UserState;
                activeDownloads.Remove(contentHolder.uri);
                StartDownloadFile();
            }
            // Cancelled is checked before Error, so a cancelled download that also carries an
            // error is reported as cancelled.
            if (e.Cancelled)
            {
                contentHolder.listener.CancelledDownloadFile(contentHolder.uri);
                return;
            }
            if (e.Error != null)
            {
                contentHolder.listener.ErrorDownloadFile(ServerErrors.OTHER_WEB_ERROR, contentHolder.uri);
                return;
            }
            contentHolder.listener.DownloadFileCompleted(contentHolder.uri);
        }

        private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Runs outside the lock and forwards to whichever listener the holder has at that
            // moment.
            DownloadContentHolder holder = (DownloadContentHolder)e.UserState;
            holder.listener.OnChangeDownloadFileProgress(e.BytesReceived, e.TotalBytesToReceive, holder.uri);
        }

        protected void CancelDownloadFile(WebClient webClient)
        {
            // Only requests cancellation; DownloadFileCompleted later removes the download and
            // tells the listener it was cancelled.
            webClient.CancelAsync();
        }
        #endregion

        #region "Interface"

        /// <summary>
        /// Синхронный запрос
        /// </summary>
        public RequestResult DoRequest(string url, string requestParams)
        {
            // Never throws for request failures; it returns an empty string with an error code.
            // Timeouts give TIME_OUT and connection failures give CONNECTION_ERROR. Anything else,
            // HTTP error statuses included, gives OTHER_WEB_ERROR.
            string result = "";
            ServerErrors serverError = ServerErrors.NO_ERRORS;
            try
            {
                result = ExecuteRequest(url, requestParams);
            }
            catch (WebException ex)
            {
                switch (ex.Status)
                {
                    case WebExceptionStatus.ConnectFailure:
                    // .NET reports a refused or unreachable connection as UnknownError around an
                    // HttpRequestException of kind ConnectionError.
                    case WebExceptionStatus.UnknownError when (ex.InnerException as System.Net.Http.HttpRequestException)?.HttpRequestError == System.Net.Http.HttpRequestError.ConnectionError:
                        serverError = ServerErrors.CONNECTION_ERROR;
                        break;
                    case WebExceptionStatus.Timeout:
                        serverError = ServerErrors.TIME_OUT;
                        break;
                    default:
                        serverError = ServerErrors.OTHER_WEB_ERROR;
                        break;
                }
            }
            catch
            {
                serverError = ServerErrors.OTHER_WEB_ERROR;
            }
            return new RequestResult(result, serverError);
        }

        /// <summary>
        /// Ассинхронный запрос
        /// </summary>
        public void DoAsyncRequest(string url, string requestParams, IGetAsyncResponseStatus listener)
        {
            try
            {
                // Only failures while starting, such as WebRequest.Create rejecting the URL, land
                // here; later failures reach the listener through the callbacks.
                ExecuteAsyncRequest(url, requestParams, listener);
            }
            catch
            {
                listener.Error(ServerErrors.OTHER_WEB_ERROR);
            }
        }

        /// <summary>
        /// Скачивание файла 
        /// </summary>
        /// <param name="uri">Ссылка для скачивания</param>
        /// <param name="filePath">Путь сохранения файла</param>
        /// <param name="listener">Слушатель</param>
        public void DownloadFileAsync(string uri, string filePath, IDownloadFileStatus listener, DownloadPriority priority)
        {
            lock (locker)
            {
                // A URI that is already running or waiting is not queued again. Instead, the new
                // listener replaces the old one, so only the latest caller is notified, and the
                // priority stays as first given.
                if (!activeDownloads.ContainsKey(uri) && !InQueue(uri))
                {
                    DownloadContentHolder contentHolder = new DownloadContentHolder(uri, filePath, listener, priority);
                    try
                    {
                        downloadsList.Add(contentHolder);
                        // The download starts at once only while fewer than two are running;
                        // otherwise it waits for a completion to free a slot.
                        if (activeDownloads.Count < 2)
                            StartDownloadFile();
                    }
                    catch
                    {
                        listener.ErrorDownloadFile(ServerErrors.OTHER_WEB_ERROR, uri);
                    }
                }
                else
                {
                    if (activeDownloads.ContainsKey(uri))
                        activeDownloads[uri].listener = listener;
                    else
                    {
                        GetHolderFromQueue(uri).listener = listener;
                    }
                }
            }
        }

        /// <summary>
        /// Остановка закачки файла
        /// </summary>
        /// <param name="uri">Ссылка на файл</param>
        /// <returns>Была ли закачка остановлена или файл уже загружен, или не добавлялся</returns>
        public bool StopFileDownload(string uri)
        {
            // Returns true if the URI was waiting, in which case it is dropped silently with no
            // listener notice. It also returns true if the URI was running, in which case
            // cancellation is requested and CancelledDownloadFile follows later. Returns false if
            // the URI is unknown or already finished.
            bool result = false;
            lock (locker)
            {
                if (InQueue(uri))
                {
                    RemoveFromQueue(uri);
                    result = true;
                }
                if (activeDownloads.ContainsKey(uri))
                {
                    CancelDownloadFile(activeDownloads[uri].webClient);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Полная остановка всех загрузок
        /// </summary>
        public void StopAllDownloads()
        {
            lock (locker)
            {
                // Waiting downloads are dropped without notice. Each cancelled download's
                // completion then finds the list empty, so none of the cleared downloads start.
                downloadsList.Clear();
                foreach (var item in activeDownloads)
                    CancelDownloadFile(item.Value.webClient);
            }
        }
        #endregion
    }
}
