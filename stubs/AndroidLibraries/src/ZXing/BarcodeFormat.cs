// Stand-in for ZXing's barcode format list (ZXing.BarcodeFormat): the kinds of code a scanner may
// look for.
namespace ZXing
{
    public enum BarcodeFormat
    {
        QR_CODE = 2048
    }
}
