// Stand-in for Android.Net.Uri over System.Uri (query parameters decoded as Android does).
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
            return new Uri (uriString);
        }

        /// <summary>scheme:ssp#fragment, with the parts encoded.</summary>
        public static Uri FromParts (string scheme, string ssp, string fragment)
        {
            return new Uri (scheme + ":" + System.Uri.EscapeDataString (ssp ?? "").Replace ("%40", "@") + (fragment == null ? "" : "#" + System.Uri.EscapeDataString (fragment)));
        }

        public static Uri FromFile (Java.IO.File file)
        {
            return new Uri ("file://" + file.AbsolutePath);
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

        public string Path {
            get { return Parsed == null ? null : System.Uri.UnescapeDataString (Parsed.AbsolutePath); }
        }

        public string Query {
            get { return Parsed == null || Parsed.Query.Length == 0 ? null : System.Uri.UnescapeDataString (Parsed.Query.Substring (1)); }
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

        public string LastPathSegment {
            get {
                string p = Path;
                if (string.IsNullOrEmpty (p))
                    return null;
                string[] parts = p.Trim ('/').Split ('/');
                return parts [parts.Length - 1];
            }
        }

        /// <summary>The first value of a query parameter, decoded; null when absent.</summary>
        public string GetQueryParameter (string key)
        {
            int q = text.IndexOf ('?');
            if (q < 0)
                return null;
            string query = text.Substring (q + 1);
            int hash = query.IndexOf ('#');
            if (hash >= 0)
                query = query.Substring (0, hash);
            foreach (string pair in query.Split ('&')) {
                int eq = pair.IndexOf ('=');
                string name = eq < 0 ? pair : pair.Substring (0, eq);
                if (System.Uri.UnescapeDataString (name) == key)
                    return eq < 0 ? "" : System.Uri.UnescapeDataString (pair.Substring (eq + 1).Replace ('+', ' '));
            }
            return null;
        }

        public override string ToString ()
        {
            return text;
        }
    }
}
