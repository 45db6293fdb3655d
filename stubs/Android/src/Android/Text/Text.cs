// Stand-in for Android.Text: spanned text (Html.FromHtml keeps the text without its tags),
// TextUtils, text change event arguments, TextPaint and a StaticLayout that breaks lines with
// the paint's measured widths; Android.Text.Method's movement methods.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Runtime;

namespace Android.Text
{
    [Register ("android/text/Spanned", DoNotGenerateAcw = true)]
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    [Register ("android/text/Editable", DoNotGenerateAcw = true)]
    public interface IEditable : ISpanned
    {
    }

    /// <summary>
    /// Unlike Android's SpannableString, this class counts as IEditable, and it keeps no spans,
    /// only the plain text.
    /// </summary>
    public class SpannableString : Java.Lang.Object, IEditable
    {
        readonly string text;

        public SpannableString (string text)
        {
            this.text = text ?? "";
        }

        public override string ToString () { return text; }
        public IEnumerator<char> GetEnumerator () { return text.GetEnumerator (); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return text.GetEnumerator (); }
    }

    [Register ("android/text/Html", DoNotGenerateAcw = true)]
    public static class Html
    {
        /// <summary>The text of HTML: line breaks for br/p, tags dropped, entities decoded.</summary>
        public static ISpanned FromHtml (string source)
        {
            string s = Regex.Replace (source ?? "", @"\s+", " ");
            s = Regex.Replace (s, @"<\s*br\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace (s, @"<\s*/\s*p\s*>", "\n\n", RegexOptions.IgnoreCase);
            // Every tag is dropped, so bold, links and other styling are lost, whereas Android
            // keeps them as spans.
            s = Regex.Replace (s, @"<[^>]*>", "");
            return new SpannableString (WebUtility.HtmlDecode (s).Trim ());
        }
    }

    public static class TextUtils
    {
        public sealed class TruncateAt : Java.Lang.Object
        {
            public static readonly TruncateAt End = new TruncateAt ();
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs (IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text;
            Start = start;
            BeforeCount = beforeCount;
            AfterCount = afterCount;
        }

        public IEnumerable<char> Text { get; private set; }
        public int Start { get; private set; }
        public int BeforeCount { get; private set; }
        public int AfterCount { get; private set; }
    }

    [Register ("android/text/TextPaint", DoNotGenerateAcw = true)]
    public class TextPaint : Paint
    {
        public TextPaint ()
        {
        }
    }

    [Register ("android/text/Layout", DoNotGenerateAcw = true)]
    public abstract class Layout : Java.Lang.Object
    {
        public abstract int LineCount { get; }
        public abstract int GetLineEnd (int line);

        public sealed class Alignment : Java.Lang.Object
        {
            public static readonly Alignment AlignNormal = new Alignment ();
        }
    }

    /// <summary>Text broken into lines of at most width pixels (at spaces where it can, as Android does).</summary>
    [Register ("android/text/StaticLayout", DoNotGenerateAcw = true)]
    public class StaticLayout : Layout
    {
        readonly List<int> ends = new List<int> ();

        /// <summary>
        /// The alignment, spacing and padding arguments are ignored here, and only line ends are
        /// computed, with no line tops, widths or drawing as Android's StaticLayout has.
        /// </summary>
        public StaticLayout (string source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
        {
            string text = source ?? "";
            int start = 0;
            while (start < text.Length) {
                int newline = text.IndexOf ('\n', start);
                int limit = newline < 0 ? text.Length : newline;
                int end = start;
                while (end < limit && paint.MeasureText (text.Substring (start, end + 1 - start)) <= width)
                    end++;
                if (end < limit) {
                    int space = text.LastIndexOf (' ', end, end - start);
                    if (space > start)
                        end = space + 1;
                    else if (end == start)
                        end = start + 1;
                } else if (newline >= 0) {
                    end = newline + 1;
                }
                ends.Add (end);
                start = end;
            }
            if (ends.Count == 0)
                ends.Add (0);
        }

        public override int LineCount { get { return ends.Count; } }
        public override int GetLineEnd (int line) { return ends [line]; }
    }
}

namespace Android.Text.Method
{
    [Register ("android/text/method/MovementMethod", DoNotGenerateAcw = true)]
    public interface IMovementMethod : IJavaObject
    {
    }

    [Register ("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        /// <summary>
        /// This instance does nothing in this stub; Android's LinkMovementMethod handles taps on
        /// links.
        /// </summary>
        static readonly LinkMovementMethod instance = new LinkMovementMethod ();

        public static IMovementMethod Instance {
            get { return instance; }
        }
    }
}
