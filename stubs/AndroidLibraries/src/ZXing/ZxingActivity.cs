// Stand-in for ZXing.Net.Mobile's Android scanner screen (ZXing.Mobile.ZxingActivity): the camera
// view under the scanner's overlay, reading the code that the phone's camera stand-in shows.
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace ZXing.Mobile
{
    /// <summary>
    /// The screen of the scan in progress: it reads a code as soon as the camera shows one (on
    /// opening or later) and closes with it; closing it otherwise cancels the scan.
    /// </summary>
    public class ZxingActivity : Activity
    {
        static TaskCompletionSource<Result> scan;
        static View overlay;
        static volatile ZxingActivity screen;

        internal static void Open(Context context, View overlayView, TaskCompletionSource<Result> pending)
        {
            scan = pending;
            overlay = overlayView;
            context.StartActivity(new Intent(context, typeof(ZxingActivity)));
        }

        /// <summary>
        /// Ends the scan in progress with the result (null when cancelled) and closes the screen.
        /// </summary>
        internal static void End(Result result)
        {
            TaskCompletionSource<Result> done = scan;
            ZxingActivity open = screen;
            scan = null;
            screen = null;
            if (open != null)
                open.Finish();
            if (done != null)
                done.TrySetResult(result);
        }

        internal static void CameraChanged()
        {
            ZxingActivity open = screen;
            if (open != null)
                open.RunOnUiThread(Look);
        }

        static void Look()
        {
            if (scan == null)
                return;
            string text = MobileBarcodeScanner.TakeCameraCode();
            if (!string.IsNullOrEmpty(text))
                End(new Result(text, null, null, BarcodeFormat.QR_CODE));
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            screen = this;
            SetContentView(overlay ?? new View(this));
        }

        protected override void OnResume()
        {
            base.OnResume();
            Look();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (screen == this)
            {
                screen = null;
                End(null);
            }
        }
    }
}
