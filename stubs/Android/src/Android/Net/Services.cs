// Stand-in for the phone's network, telephony and settings services, and its Settings.Secure
// ANDROID_ID.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Net
{
    [Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
    public class ConnectivityManager : Java.Lang.Object
    {
    }
}

namespace Android.Net.Wifi
{
    [Register ("android/net/wifi/WifiManager", DoNotGenerateAcw = true)]
    public class WifiManager : Java.Lang.Object
    {
    }
}

namespace Android.Telephony
{
    [Register ("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
    public class TelephonyManager : Java.Lang.Object
    {
    }
}

namespace Android.Content
{
    [Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver ();
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>ANDROID_ID: a 64-bit hex number made once per phone (kept in its data folder).</summary>
            public static string GetString (ContentResolver resolver, string name)
            {
                // Any name other than android_id returns null here, whereas Android returns the
                // stored value of that setting.
                if (name != AndroidId)
                    return null;
                string file = System.IO.Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal), ".android_id");
                lock (typeof (Secure)) {
                    if (!System.IO.File.Exists (file)) {
                        var bytes = new byte [8];
                        System.Security.Cryptography.RandomNumberGenerator.Fill (bytes);
                        System.IO.File.WriteAllText (file, BitConverter.ToString (bytes).Replace ("-", "").ToLowerInvariant ());
                    }
                    return System.IO.File.ReadAllText (file).Trim ();
                }
            }
        }
    }
}
