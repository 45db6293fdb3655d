// Stand-in for Android.Net.Uri over System.Uri.
using System;
using Android.Runtime;

namespace Android.Net
{
    [Register ("android/net/Uri", DoNotGenerateAcw = true)]
    public sealed class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri (string text)
        {
            this.text = text;
        }

        public static Uri Parse (string uriString)
        {
            // A null string is taken here; Android throws NullPointerException.
            return new Uri (uriString);
        }

        /// <summary>scheme:ssp#fragment, with the parts encoded.</summary>
        public static Uri FromParts (string scheme, string ssp, string fragment)
        {
            return new Uri (scheme + ":" + System.Uri.EscapeDataString (ssp ?? "").Replace ("%40", "@") + (fragment == null ? "" : "#" + System.Uri.EscapeDataString (fragment)));
        }

        System.Uri Parsed {
            get {
                System.Uri u;
                System.Uri.TryCreate (text, UriKind.Absolute, out u);
                return u;
            }
        }

        public string Scheme {
            get {
                int colon = text.IndexOf (':');
                return colon > 0 ? text.Substring (0, colon) : null;
            }
        }

        public string Host {
            get { return Parsed?.Host; }
        }

        /// <summary>The query as written (still encoded); null when there is none.</summary>
        public string EncodedQuery {
            get {
                int q = text.IndexOf ('?');
                if (q < 0)
                    return null;
                int hash = text.IndexOf ('#', q);
                return hash < 0 ? text.Substring (q + 1) : text.Substring (q + 1, hash - q - 1);
            }
        }

        public override string ToString ()
        {
            return text;
        }
    }
}
