// Stand-in for Java.Util.Locale over the process culture.
using System.Globalization;
using Android.Runtime;

namespace Java.Util
{
    [Register ("java/util/Locale", DoNotGenerateAcw = true)]
    public sealed class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;

        public Locale (string language)
        {
            culture = new CultureInfo (language);
        }

        Locale (CultureInfo culture)
        {
            this.culture = culture;
        }

        public static Locale Default {
            get { return new Locale (CultureInfo.CurrentCulture); }
        }

        public string Language {
            get { return culture.TwoLetterISOLanguageName; }
        }

        public string Country {
            get { return culture.Name.Contains ("-") ? culture.Name.Substring (culture.Name.IndexOf ('-') + 1) : ""; }
        }

        public override string ToString ()
        {
            return culture.Name.Replace ('-', '_');
        }
    }
}
