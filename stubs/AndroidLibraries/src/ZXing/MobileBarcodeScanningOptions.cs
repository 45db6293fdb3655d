// Stand-in for ZXing.Net.Mobile's ZXing.Mobile.MobileBarcodeScanningOptions: how a scan runs.
using System.Collections.Generic;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public bool AutoRotate { get; set; }

        /// <summary>
        /// The formats to look for; empty means any.
        /// </summary>
        public List<BarcodeFormat> PossibleFormats { get; } = new List<BarcodeFormat>();
    }
}
