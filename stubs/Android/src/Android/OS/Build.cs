// Stand-in for Android.OS.Build, BuildVersionCodes and Environment (external storage under HOME).
using System;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Base = 1,
        Donut = 4,
        Eclair = 5,
        Froyo = 8,
        Gingerbread = 9,
        GingerbreadMr1 = 10,
        Honeycomb = 11,
        HoneycombMr1 = 12,
        HoneycombMr2 = 13,
        IceCreamSandwich = 14,
        IceCreamSandwichMr1 = 15,
        JellyBean = 16,
        JellyBeanMr1 = 17,
        JellyBeanMr2 = 18,
        Kitkat = 19,
    }

    [Register ("android/os/Build", DoNotGenerateAcw = true)]
    public static class Build
    {
        public static string Manufacturer = "stand-in";
        public static string Model = "Phone";
        public static string Device = "phone";
        public static string Product = "phone";
        public static string Brand = "stand-in";
        public static string Serial = "0000";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt = BuildVersionCodes.JellyBeanMr1;
            public static string Release = "4.2.2";
            public static string Sdk = "17";
        }
    }

    [Register ("android/os/Environment", DoNotGenerateAcw = true)]
    public static class Environment
    {
        public const string MediaMounted = "mounted";
        public static string DirectoryPictures = "Pictures";
        public static string DirectoryDownloads = "Download";
        public static string DirectoryDcim = "DCIM";

        /// <summary>The phone's external storage: a folder under HOME.</summary>
        public static Java.IO.File ExternalStorageDirectory {
            get {
                string home = System.Environment.GetEnvironmentVariable ("HOME") ?? System.IO.Path.GetTempPath ();
                string path = System.IO.Path.Combine (home, "sdcard");
                System.IO.Directory.CreateDirectory (path);
                return new Java.IO.File (path);
            }
        }

        public static string ExternalStorageState {
            get { return MediaMounted; }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory (string type)
        {
            return new Java.IO.File (ExternalStorageDirectory, type);
        }
    }
}
