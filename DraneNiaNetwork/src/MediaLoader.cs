/*
 * Keeps a disk cache of downloaded files, naming each file by the lowercase MD5 hex of its URL so
 * that the same URL always maps to the same name in both the cache and temporary folders.
 * GetFileAsync starts a new thread and creates both folders if needed. If a usable cached copy
 * exists, it is reported at once through OnCompleteDownload. Otherwise the download goes to
 * ServerAPI, targeting the temporary folder, with this instance passed as the status receiver. The
 * completion, cancellation and error methods then move or delete the temporary file and raise
 * OnCompleteDownload. Static helpers split a space-separated "complex" URL into a server URL and a
 * displayed URL, both normalized.
 */
namespace DraneNiaNetwork
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using DraneNiaNetwork.Async;
    using System.Threading;
    using System.Web;

    public class MediaLoader : IDownloadFileStatus
    {
        /// <summary>
        /// Both folders sit beside MyDocuments' parent. Files in them share names, so each
        /// temporary file corresponds to exactly one cached file.
        /// </summary>
        private static readonly string cachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "..", "Library", "Caches");
        private static readonly string temporaryFilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "..", "tmp");

        public event EventHandler<OnChangeDownloadProgressEventArgs> OnChangeDownloadProgress;
        public event EventHandler<OnCompleteDownloadEventArgs> OnCompleteDownload;

        /// <summary>
        /// The null check is needed because an event with no subscribers is null, and invoking it
        /// would throw a NullReferenceException.
        /// </summary>
        protected void FireOnChangeDownloadProgress(object sender, OnChangeDownloadProgressEventArgs e)
        {
            if (OnChangeDownloadProgress != null)
            {
                OnChangeDownloadProgress(sender, e);
            }
        }

        protected void FireOnCompleteDownload(object sender, OnCompleteDownloadEventArgs e)
        {
            if (OnCompleteDownload != null)
            {
                OnCompleteDownload(sender, e);
            }
        }

        public int Percent { get; set; }

        /// <summary>
        /// Progress is forwarded unchanged as an event; Percent is not updated here.
        /// </summary>
        public void OnChangeDownloadFileProgress(long bytesReceived, long totalBytes, string url)
        {
            this.FireOnChangeDownloadProgress(this, new OnChangeDownloadProgressEventArgs(bytesReceived, totalBytes, url));
        }

        /// <summary>
        /// The old cached file must be deleted before copying, because File.Copy without the
        /// overwrite flag throws if the target exists. File.Delete does not throw when the file is
        /// missing.
        /// </summary>
        public void DownloadFileCompleted(string url)
        {
            var path = GetCachedFilePath(url);
            var temporaryFilePath = GetTemporaryFilePath(url);
            File.Delete(path);
            File.Copy(temporaryFilePath, path);
            File.Delete(temporaryFilePath);
            FireOnCompleteDownload(this, new OnCompleteDownloadEventArgs(true, ServerErrors.NO_ERRORS, url, new FileInfo(path)));
        }

        /// <summary>
        /// The cached file is left untouched, so any earlier copy survives. Success false with
        /// NO_ERRORS is what separates a cancel from an error.
        /// </summary>
        public void CancelledDownloadFile(string url)
        {
            var path = GetCachedFilePath(url);
            var temporaryFilePath = GetTemporaryFilePath(url);
            File.Delete(temporaryFilePath);
            FireOnCompleteDownload(this, new OnCompleteDownloadEventArgs(false, ServerErrors.NO_ERRORS, url, new FileInfo(path)));
        }

        /// <summary>
        /// Only the temporary file is removed; the event carries the server's error code and the
        /// cached path, which may not exist.
        /// </summary>
        public void ErrorDownloadFile(ServerErrors errorCode, string url)
        {
            var path = GetCachedFilePath(url);
            var temporaryFilePath = GetTemporaryFilePath(url);
            File.Delete(temporaryFilePath);
            FireOnCompleteDownload(this, new OnCompleteDownloadEventArgs(false, errorCode, url, new FileInfo(path)));
        }

        public static string UrlFromRelativePath(string path)
        {
            return ServerParams.ServerAddress + path;
        }

        public static bool TryParseComplexUrl(string complexUrl, out string realUrl, out string displayedUrl)
        {
            realUrl = GetRealUrl(complexUrl);
            displayedUrl = GetDisplayedUrl(complexUrl);
            return realUrl != null && displayedUrl != null;
        }

        public static string GetRealUrl(string complexUrl)
        {
            // Trimming first keeps a leading space from producing an empty first part. Only the
            // first space splits the string, and a null input throws.
            complexUrl = complexUrl.Trim();
            int spaceIndex = complexUrl.IndexOf(' ');

            if (spaceIndex == -1)
            {
                return null;
            }

            return GetNormalizedURL(ServerParams.ServerAddress + complexUrl.Substring(0, spaceIndex));
        }

        public static string GetDisplayedUrl(string complexUrl)
        {
            complexUrl = complexUrl.Trim();
            int spaceIndex = complexUrl.IndexOf(' ');

            if (spaceIndex == -1)
            {
                return null;
            }

            // Everything after the first space is kept, including further spaces, which EncodeURL
            // later turns into "+".
            return GetNormalizedURL(complexUrl.Substring(spaceIndex + 1, complexUrl.Length - (spaceIndex + 1)));
        }

        /// <summary>
        /// Writes straight to the cached path with no temporary file, replacing any existing copy.
        /// </summary>
        public static void SaveInFileCache(string fileURL, byte[] data)
        {
            if (!Directory.Exists(cachePath))
            {
                Directory.CreateDirectory(cachePath);
            }

            var path = GetCachedFilePath(fileURL);
            File.WriteAllBytes(path, data);
        }

        public static void StopAllDownloads()
        {
            ServerAPI.GetInstance().StopAllDownloads();
        }

        /// <summary>
        /// A zero-length file counts as not cached, the same as a missing one.
        /// </summary>
        public static bool IsFileCached(string fileURL)
        {
            var cachedFile = new FileInfo(GetCachedFilePath(fileURL));
            return IsCachedFileValid(cachedFile);
        }

        /// <summary>
        /// Throws FileNotFoundException for a missing or empty file, where GetCachedFileSafe
        /// returns null instead.
        /// </summary>
        public static FileInfo GetCachedFile(string fileURL)
        {
            var path = GetCachedFilePath(fileURL);
            var cachedFile = new FileInfo(path);

            if (!IsCachedFileValid(cachedFile))
            {
                throw new FileNotFoundException();
            }

            return cachedFile;
        }

        public static FileInfo GetCachedFileSafe(string fileURL)
        {
            var path = GetCachedFilePath(fileURL);
            var cachedFile = new FileInfo(path);

            if (!IsCachedFileValid(cachedFile))
            {
                return null;
            }

            return cachedFile;
        }

        /// <summary>
        /// Runs on a new thread so the caller returns at once, which means the cache-hit event is
        /// raised on that thread. Passing checkCache as false forces a download even when a valid
        /// copy exists.
        /// </summary>
        public void GetFileAsync(string fileURL, bool checkCache, DownloadPriority priority)
        {
            new Thread(new ThreadStart(delegate
            {
                if (!Directory.Exists(cachePath))
                {
                    Directory.CreateDirectory(cachePath);
                }

                if (!Directory.Exists(temporaryFilesPath))
                {
                    Directory.CreateDirectory(temporaryFilesPath);
                }

                // The hash is computed once and reused for both the cache path and the temporary
                // path.
                var localFileName = GetLocalFileName(fileURL);
                var path = GetCachedFilePathFromLocalFileName(localFileName);
                var cachedFile = new FileInfo(path);

                if (checkCache && IsCachedFileValid(cachedFile))
                {
                    FireOnCompleteDownload(this, new OnCompleteDownloadEventArgs(true, ServerErrors.NO_ERRORS, fileURL, cachedFile));
                    return;
                }

                // Downloading into the temporary folder means a partial file never passes
                // IsCachedFileValid; it only reaches the cache through DownloadFileCompleted.
                ServerAPI.GetInstance().DownloadFileAsync(fileURL, GetTemporaryFilePathFromLocalFileName(localFileName), this, priority);
            })).Start();
        }

        public static string GetCachedFilePath(string fileURL)
        {
            var localFileName = GetLocalFileName(fileURL);
            return GetCachedFilePathFromLocalFileName(localFileName);
        }

        /// <summary>
        /// Only files directly inside the temporary folder are deleted; subfolders and the cache
        /// are not touched.
        /// </summary>
        public static void RemoveTemporaryFiles()
        {
            if (Directory.Exists(temporaryFilesPath))
            {
                var dir = new DirectoryInfo(temporaryFilesPath);

                foreach (var file in dir.GetFiles())
                {
                    file.Delete();
                }
            }
        }

        private static string GetTemporaryFilePath(string fileURL)
        {
            var localFileName = GetLocalFileName(fileURL);
            return GetTemporaryFilePathFromLocalFileName(localFileName);
        }

        private static string GetCachedFilePathFromLocalFileName(string localFileName)
        {
            return Path.Combine(cachePath, localFileName);
        }

        private static string GetTemporaryFilePathFromLocalFileName(string localFileName)
        {
            return Path.Combine(temporaryFilesPath, localFileName);
        }

        /// <summary>
        /// UTF-8 bytes of the URL hash to 16 bytes, which become 32 hex characters. The result is a
        /// fixed-length name with no path separators, whatever the URL contains.
        /// </summary>
        private static string GetLocalFileName(string fileURL)
        {
            var localFileName = string.Empty;

            using (var md5Hash = MD5.Create())
            {
                localFileName = GetMd5Hash(md5Hash, fileURL);
            }

            return localFileName;
        }

        private static bool IsCachedFileValid(FileInfo cachedFile)
        {
            return cachedFile.Exists && cachedFile.Length > 0;
        }

        // Hash an input string and return the hash as a 32 character hexadecimal string.
        private static string GetMd5Hash(MD5 md5Hash, string input)
        {
            // Convert the input string to a byte array and compute the hash.
            var data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes and create a string.
            var stringBuilder = new StringBuilder();

            // Loop through each byte of the hashed data and format each one as a hexadecimal string.
            for (int index = 0; index < data.Length; index++)
            {
                // "x2" gives two lowercase digits with a leading zero, so the byte 10 becomes
                // "0a".
                stringBuilder.Append(data[index].ToString("x2"));
            }

            // Return the hexadecimal string.
            return stringBuilder.ToString();
        }

        private static string GetNormalizedURL(string str)
        {
            str = str.Trim();

            if (str.IndexOf("http") == -1)
            {
                str = "http://" + str;
            }

            if (str.IndexOf("www.") == -1)
            {
                var schemeEnd = str.IndexOf("://");
                str = str.Insert(schemeEnd == -1 ? 7 : schemeEnd + 3, "www.");
            }

            str = EncodeURL(str);
            return str;
        }

        /// <summary>
        /// Characters in the list are copied as they are. Every other character is encoded alone by
        /// HttpUtility.UrlEncode: letters and digits come back unchanged, a space becomes "+", and
        /// "é" becomes "%c3%a9". Since '%' is not in the list, an already-encoded "%20" becomes
        /// "%2520".
        /// </summary>
        private static string EncodeURL(string url)
        {
            var encodedString = new StringBuilder();
            var uriPartSeparateCharacters = new List<char>() { ':', '/', '?', '#', '[', ']', '@', '!', '$', '&', '\'', '(', ')', '*', '+', ',', ';', '=', '.', '-', '_' };

            for (int index = 0; index < url.Length; ++index)
            {
                if (uriPartSeparateCharacters.IndexOf(url[index]) == -1)
                {
                    encodedString.Append(HttpUtility.UrlEncode(url[index].ToString()));
                }
                else
                {
                    encodedString.Append(url[index]);
                }
            }

            return encodedString.ToString();
        }
    }        
}
