/*
 * Event arguments for download progress: bytes received so far, total bytes expected and the
 * file's URL, set by the constructor and changeable only by subclasses.
 */
using System;

namespace DraneNiaNetwork
{
    public class OnChangeDownloadProgressEventArgs : EventArgs
    {
        public OnChangeDownloadProgressEventArgs(
            long bytesReceived,
            long totalBytes,
            string fileURL)
        {
            BytesReceived = bytesReceived;
            TotalBytes = totalBytes;
            FileURL = fileURL;
        }

        public long BytesReceived { get; protected set; }

        public long TotalBytes { get; protected set; }

        public string FileURL { get; protected set; }
    }
}
