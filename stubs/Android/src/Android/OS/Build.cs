// Stand-in for Android.OS.Build, BuildVersionCodes and Environment (external storage under HOME).
using System;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        JellyBeanMr1 = 17,
    }

    [Register ("android/os/Build", DoNotGenerateAcw = true)]
    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Fixed at API level 17 in this stub, whereas Android reports the running device's API
            /// level.
            /// </summary>
            public static BuildVersionCodes SdkInt = BuildVersionCodes.JellyBeanMr1;
        }
    }

    [Register ("android/os/Environment", DoNotGenerateAcw = true)]
    public static class Environment
    {
        public static string DirectoryPictures = "Pictures";

        /// <summary>The phone's external storage: a folder under HOME.</summary>
        public static Java.IO.File ExternalStorageDirectory {
            get {
                string home = System.Environment.GetEnvironmentVariable ("HOME") ?? System.IO.Path.GetTempPath ();
                string path = System.IO.Path.Combine (home, "sdcard");
                System.IO.Directory.CreateDirectory (path);
                return new Java.IO.File (path);
            }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory (string type)
        {
            return new Java.IO.File (ExternalStorageDirectory, type);
        }
    }
}
