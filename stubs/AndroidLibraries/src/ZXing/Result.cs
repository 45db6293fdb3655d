// Stand-in for ZXing's com.google.zxing.Result as ZXing.Net.Mobile hands it back (ZXing.Result):
// what a scan decoded.
namespace ZXing
{
    public class Result
    {
        public Result(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
