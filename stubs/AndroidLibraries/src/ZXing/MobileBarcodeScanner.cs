// Stand-in for ZXing.Net.Mobile's Android scanner (ZXing.Mobile.MobileBarcodeScanner): Scan()
// opens the scanner screen and completes with the code that the phone's camera stand-in shows
// (CameraShows), or with null when the scan is cancelled.
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;

namespace ZXing.Mobile
{
    /// <summary>
    /// Scans one code at a time through the scanner screen, ZxingActivity.
    /// </summary>
    public class MobileBarcodeScanner
    {
        static string cameraShows;

        readonly Context context;

        public MobileBarcodeScanner(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// The text of the code that the phone's camera shows, set by the phone; null when it shows
        /// none. A scan takes the code: the camera shows nothing after it until the phone shows it
        /// another.
        /// </summary>
        public static string CameraShows
        {
            get { return cameraShows; }
            set
            {
                cameraShows = value;
                ZxingActivity.CameraChanged();
            }
        }

        /// <summary>
        /// Whether the scanner screen shows CustomOverlay instead of its own plain one.
        /// </summary>
        public bool UseCustomOverlay { get; set; }

        public View CustomOverlay { get; set; }

        public Task<Result> Scan()
        {
            return Scan(new MobileBarcodeScanningOptions());
        }

        /// <summary>
        /// Opens the scanner screen; the task completes with the code read, or null when
        /// cancelled (Cancel, or Back on the screen).
        /// </summary>
        public Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            TaskCompletionSource<Result> scan = new TaskCompletionSource<Result>();
            ZxingActivity.Open(context, UseCustomOverlay ? CustomOverlay : null, scan);
            return scan.Task;
        }

        public void Cancel()
        {
            ZxingActivity.End(null);
        }

        internal static string TakeCameraCode()
        {
            return Interlocked.Exchange(ref cameraShows, null);
        }
    }
}
