/*
 * Recognises which kind of QR link a scanned string holds and extracts the numeric ID captured
 * after it, returning both as a QRContent; unrecognised text yields Unknown with ID -1.
 */
namespace BraneTro
{
    public static class QRContentParser
    {
        public class QRContent
        {
            public QRContent(ContentType type, int id)
            {
                Type = type;
                ID = id;
            }
            public enum ContentType
            {
                Unknown = -1,
                Product = 0,
                DataSource = 1
            }
            public ContentType Type { get; protected set; }
            public int ID { get; protected set; }
        }

        public static QRContent ParseQRContent(string qrContent)
        {
            string urlCore = "http://qr.example/qr_info.php";
            // The pattern order must match the ContentType values, because the index of the
            // matching pattern is cast to the type: index 0 gives Product, 1 gives DataSource.
            var formats = new string[2] { urlCore + @"\?product=([^)]*)", urlCore + @"\?source=([^)]*)" };

            System.Text.RegularExpressions.Match match = null;
            var type = QRContent.ContentType.Unknown;
            for (int i = 0; i < formats.Length; i++)
            {
                // Once a pattern has matched, later ones are not tried, so the first match wins.
                if (match == null || ! match.Success)
                {
                    match = System.Text.RegularExpressions.Regex.Match(qrContent, formats[i]);
                    if (match.Success)
                        type = (QRContent.ContentType)i;
                }
            }
            int id = -1;
            if (type != QRContent.ContentType.Unknown)
            {
                var idString = match.Groups[1].Value;
                // If the captured text is not a plain integer, TryParse fails and sets id to 0
                // rather than -1.
                int.TryParse(idString, out id);
            }
            return new QRContent(type, id);
        }
    }
}
