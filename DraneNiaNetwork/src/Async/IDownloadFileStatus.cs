/*
 * Callback contract for file downloads: the download manager reports progress, completion,
 * cancellation or an error code, each tagged with the file's URL.
 */
using DraneNiaNetwork;

namespace DraneNiaNetwork.Async
{
    public interface IDownloadFileStatus
    {
        int Percent { get; set; }

        void OnChangeDownloadFileProgress(long bytesReceived, long totalBytes, string url);

        void DownloadFileCompleted(string url);

        void CancelledDownloadFile(string url);

        void ErrorDownloadFile(ServerErrors errorCode, string url);
    }
}
