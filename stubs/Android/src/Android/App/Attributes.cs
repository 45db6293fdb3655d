// Stand-in for Xamarin.Android's manifest attributes (Activity, IntentFilter, Application),
// which the stand-in host reads to find the launcher activity and the one a link opens.
using System;
using Android.Content.PM;
using Android.Views;

namespace Android.App
{
    [AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
    }

    [AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute (string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; private set; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
    }

    /// <summary>
    /// Only Canceled is defined in this stub, while Android's Result also has Ok (-1) and FirstUser
    /// (1).
    /// </summary>
    public enum Result
    {
        Canceled = 0,
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Landscape = 0,
        Portrait = 1,
        Behind = 3,
        FullSensor = 10,
    }

    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 16,
        KeyboardHidden = 32,
        Orientation = 128,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
    }
}
