// Stand-in for Android.Widget's text views (TextView, EditText, Button, AutoCompleteTextView): they
// keep their text, hint, colour, size and typeface; a text change raises the text events and
// asks for a new layout.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    [Register ("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : View
    {
        string text = "";
        string hint;
        int maxLines = int.MaxValue;
        float textSize;
        readonly TextPaint paint = new TextPaint ();

        public TextView (Context context) : base (context)
        {
            TextSize = 14f * context.Resources.DisplayMetrics.ScaledDensity;
        }

        public TextView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
        {
        }

        public TextView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            var metrics = context.Resources.DisplayMetrics;
            textSize = 14f * metrics.ScaledDensity;
            var x = attrs as XmlAttributeSet;
            if (x == null)
                return;
            text = x.AndroidValue ("text") ?? "";
            hint = x.AndroidValue ("hint");
            string v = x.AndroidValue ("textSize");
            if (v != null)
                textSize = ResourceTable.ParseDimension (v, metrics);
            v = x.AndroidValue ("maxLines");
            if (v != null)
                maxLines = int.Parse (v);
            v = x.AndroidValue ("singleLine");
            if (v == "true")
                maxLines = 1;
            v = x.AndroidValue ("lines");
            // Only the maximum is set here; Android's lines sets the minimum and the maximum line
            // count both.
            if (v != null)
                maxLines = int.Parse (v);
            v = x.AndroidValue ("textColor");
            // Only literal # colours are read; a colour reference or state list is ignored here,
            // where Android resolves it.
            if (v != null && v.StartsWith ("#", StringComparison.Ordinal))
                CurrentTextColor = ResourceTable.ParseColor (v);
            paint.TextSize = textSize;
        }

        protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public string Text {
            get { return text; }
            set { SetTextCore (value ?? ""); }
        }

        public Java.Lang.ICharSequence TextFormatted {
            // Gives and takes a plain string, so spans are lost both ways, unlike Android, which
            // keeps styled text.
            get { return new Java.Lang.String (text); }
            set { SetTextCore (value?.ToString () ?? ""); }
        }

        void SetTextCore (string value)
        {
            string old = text;
            text = value;
            var seq = new Java.Lang.String (value);
            OnTextChanged (seq, 0, old.Length, value.Length);
            TextChanged?.Invoke (this, new TextChangedEventArgs (seq, 0, old.Length, value.Length));
            if (old != value) {
                RequestLayout ();
                Android.App.Host.NotifyChanged ();
            }
        }

        protected virtual void OnTextChanged (Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
        }

        public void SetText (int resid)
        {
            Text = Context.GetString (resid);
        }

        public string Hint {
            get { return hint; }
            set {
                hint = value;
                Android.App.Host.NotifyChanged ();
            }
        }

        public int CurrentTextColor { get; private set; } = unchecked ((int) 0xff000000);

        public void SetTextColor (Color color)
        {
            CurrentTextColor = color.ToArgb ();
        }

        public float TextSize {
            get { return textSize; }
            set {
                textSize = value;
                paint.TextSize = value;
                RequestLayout ();
            }
        }

        public void SetTextSize (ComplexUnitType unit, float size)
        {
            TextSize = TypedValue.ApplyDimension (unit, size, Context.Resources.DisplayMetrics);
        }

        public virtual Typeface Typeface {
            get { return paint.Typeface; }
            set { paint.SetTypeface (value); }
        }

        public TextPaint Paint {
            get { return paint; }
        }

        public GravityFlags Gravity { get; set; }

        public virtual void SetMaxLines (int maxlines)
        {
            maxLines = maxlines;
            RequestLayout ();
        }

        public void SetMinHeight (int minHeight)
        {
            MinimumHeight = minHeight;
            RequestLayout ();
        }

        public void SetSingleLine (bool singleLine)
        {
            SetMaxLines (singleLine ? 1 : int.MaxValue);
        }

        public float LineSpacingExtra { get; private set; }
        public float LineSpacingMultiplier { get; private set; } = 1f;

        public virtual void SetLineSpacing (float add, float mult)
        {
            // No new layout is asked for here, unlike Android, which lays the view out again when
            // the spacing changes.
            LineSpacingExtra = add;
            LineSpacingMultiplier = mult;
        }

        public virtual TextUtils.TruncateAt Ellipsize { get; set; }

        public Layout Layout {
            // Built afresh from the current width on each read, where Android returns the layout
            // it made while measuring.
            get { return Width <= 0 ? null : new StaticLayout (text, paint, Math.Max (1, Width - PaddingLeft - PaddingRight), Layout.Alignment.AlignNormal, LineSpacingMultiplier, LineSpacingExtra, false); }
        }

        public int LineCount {
            get { return Layout?.LineCount ?? 0; }
        }

        public int LineHeight {
            // Estimated as 1.2 times the text size; Android takes it from the font's metrics.
            get { return (int) (textSize * 1.2f * LineSpacingMultiplier + LineSpacingExtra); }
        }

        public IMovementMethod MovementMethod { get; set; }

        public ImeAction ImeOptions { get; set; }

        /// <summary>The keyboard's action key (actionCode) pressed in this field.</summary>
        public void OnEditorAction (ImeAction actionCode)
        {
            EditorAction?.Invoke (this, new EditorActionEventArgs (false, actionCode, null));
        }

        protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
        {
            int width = View.MeasureSpec.GetSize (widthMeasureSpec);
            int lines = Math.Max (1, Math.Min (maxLines, Width > 0 ? LineCount : 1));
            int height = lines * LineHeight + PaddingTop + PaddingBottom;
            // The width comes from the spec alone, not from the text, so wrap_content does not
            // shrink to the text as on Android.
            SetMeasuredDimension (GetDefaultSize (width, widthMeasureSpec), ResolveSize (height, heightMeasureSpec));
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs (bool handled, ImeAction actionId, KeyEvent e)
            {
                Handled = handled;
                ActionId = actionId;
            }

            public bool Handled { get; set; }
            public ImeAction ActionId { get; private set; }
        }
    }

    [Register ("android/widget/EditText", DoNotGenerateAcw = true)]
    public class EditText : TextView
    {
        public EditText (Context context) : base (context) { }
    }

    [Register ("android/widget/Button", DoNotGenerateAcw = true)]
    public class Button : TextView
    {
        public Button (Context context) : base (context) { Clickable = true; }
        public Button (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
    }
}

namespace Android.Widget
{
    [Register ("android/widget/AutoCompleteTextView", DoNotGenerateAcw = true)]
    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView (Context context) : base (context) { }
    }
}
