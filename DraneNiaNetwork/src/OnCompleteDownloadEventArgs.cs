/*
 * Event arguments for a finished download: whether it succeeded, a server error code, the file's
 * URL and the saved file as a FileInfo, all set by the constructor and changeable only by
 * subclasses.
 */
using System;
using System.IO;

namespace DraneNiaNetwork
{
    public class OnCompleteDownloadEventArgs : EventArgs
    {
        public OnCompleteDownloadEventArgs(
            bool success,
            ServerErrors errorCode,
            string fileURL,
            FileInfo downloadedFile)
        {
            Success = success;
            ErrorCode = errorCode;
            FileURL = fileURL;
            DownloadedFile = downloadedFile;
        }

        public bool Success { get; protected set; }

        public ServerErrors ErrorCode { get; protected set; }

        public string FileURL { get; protected set; }

        public FileInfo DownloadedFile { get; protected set; }
    }
}
