/*
 * Resolves and creates the app's folders on first use. The root is an ELDETO folder under the
 * public Pictures directory, or under the personal folder when that directory is null; Target and
 * Pictures folders sit inside it. Each path is cached in a field, where an empty string means it
 * has not been resolved yet. GetInstance builds the single instance and resolves all three paths
 * at once. NotificationGallary asks the media scanner to index a saved file so it shows up in the
 * gallery.
 */
using System;

namespace Eldeto.Utils
{
    public class FolderManager
    {
        private static FolderManager FolderManagerInstance;
        string MediaPath = string.Empty;
        string TargetPath = string.Empty;
        string ScreenShotPath = string.Empty;

        public static FolderManager GetInstance()
        {
            if (FolderManagerInstance == null)
            {
                FolderManagerInstance = new FolderManager();
                // The root is resolved first, so the subfolder calls after it find their parent
                // already created.
                FolderManagerInstance.GetMediaPath();
                FolderManagerInstance.GetScreenShotFolderPath();
                FolderManagerInstance.GetTargetFolderPath();
            }

            return FolderManagerInstance;
        }

        public string GetTargetFolderPath()
        {
            if (TargetPath == string.Empty)
            {
                var targetPath = GetMediaPath();
                var finalPath = System.IO.Path.Combine(targetPath, "Target");

                var folder = new Java.IO.File(finalPath);
                if (!folder.Exists())
                {
                    // Mkdir creates only the last level and depends on GetMediaPath having made
                    // the root with Mkdirs. Its result is not checked, so the path is cached
                    // either way.
                    folder.Mkdir();
                }

                TargetPath = folder.Path;
            }

            return TargetPath;
        }

        public string GetScreenShotFolderPath()
        {
            if (ScreenShotPath == string.Empty)
            {

                var targetPath = GetMediaPath();
                var finalPath = System.IO.Path.Combine(targetPath, "Pictures");

                var folder = new Java.IO.File(finalPath);
                if (!folder.Exists())
                {
                    folder.Mkdir();
                }

                ScreenShotPath = folder.Path;
            }

            return ScreenShotPath;
        }

        public string GetMediaPath()
        {
            if (MediaPath == string.Empty)
            {
                // A null return means the shared storage directory is unavailable, so the app's
                // personal folder is used instead.
                Java.IO.File root = Android.OS.Environment.GetExternalStoragePublicDirectory(
                   Android.OS.Environment.DirectoryPictures);
                if (root == null)
                {
                    root = new Java.IO.File(
                        System.Environment.GetFolderPath(
                            System.Environment.SpecialFolder.Personal));
                }
                Java.IO.File f = new Java.IO.File(System.IO.Path.Combine(root.Path, "ELDETO"));
                // Mkdirs creates any missing parent folders too, and does nothing when the folder
                // already exists.
                f.Mkdirs();

                MediaPath = f.Path;
            }

            return MediaPath;
        }

        public void NotificationGallary(string filePath)
        {
            Android.App.Application.Context.SendBroadcast(
                new Android.Content.Intent(Android.Content.Intent.ActionMediaScannerScanFile,
                    Android.Net.Uri.Parse("file://" + filePath)));
         }
    }
}
