// Stand-in for Android.Widget's text views (TextView, EditText, Button, CheckBox...): they
// keep their text, hint, colour, size and typeface; a text change raises the text events and
// asks for a new layout.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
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
            if (v != null)
                maxLines = int.Parse (v);
            v = x.AndroidValue ("textColor");
            if (v != null && v.StartsWith ("#", StringComparison.Ordinal))
                CurrentTextColor = ResourceTable.ParseColor (v);
            paint.TextSize = textSize;
        }

        protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public string Text {
            get { return text; }
            set { SetTextCore (value ?? ""); }
        }

        public Java.Lang.ICharSequence TextFormatted {
            get { return new Java.Lang.String (text); }
            set { SetTextCore (value?.ToString () ?? ""); }
        }

        void SetTextCore (string value)
        {
            string old = text;
            var oldSeq = new Java.Lang.String (old);
            BeforeTextChanged?.Invoke (this, new TextChangedEventArgs (oldSeq, 0, old.Length, value.Length));
            text = value;
            var seq = new Java.Lang.String (value);
            OnTextChanged (seq, 0, old.Length, value.Length);
            TextChanged?.Invoke (this, new TextChangedEventArgs (seq, 0, old.Length, value.Length));
            AfterTextChanged?.Invoke (this, new AfterTextChangedEventArgs (new SpannableString (value)));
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

        public void SetText (string text)
        {
            Text = text;
        }

        public void SetText (Java.Lang.ICharSequence text, BufferType type)
        {
            TextFormatted = text;
        }

        public void Append (string text)
        {
            Text = this.text + text;
        }

        public int Length () { return text.Length; }

        public string Hint {
            get { return hint; }
            set {
                hint = value;
                Android.App.Host.NotifyChanged ();
            }
        }

        public Java.Lang.ICharSequence HintFormatted {
            get { return hint == null ? null : new Java.Lang.String (hint); }
            set { Hint = value?.ToString (); }
        }

        public void SetHint (int resid)
        {
            Hint = Context.GetString (resid);
        }

        public int CurrentTextColor { get; private set; } = unchecked ((int) 0xff000000);

        public void SetTextColor (Color color)
        {
            CurrentTextColor = color.ToArgb ();
        }

        public void SetHintTextColor (Color color)
        {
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

        public void SetTypeface (Typeface tf, TypefaceStyle style)
        {
            Typeface = tf;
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

        public int MaxLines {
            get { return maxLines; }
        }

        public void SetLines (int lines)
        {
            SetMaxLines (lines);
        }

        public void SetMinLines (int minlines)
        {
        }

        public void SetMinHeight (int minHeight)
        {
            MinimumHeight = minHeight;
            RequestLayout ();
        }

        public void SetMinWidth (int minWidth)
        {
            MinimumWidth = minWidth;
            RequestLayout ();
        }

        public void SetSingleLine (bool singleLine)
        {
            SetMaxLines (singleLine ? 1 : int.MaxValue);
        }

        public void SetSingleLine ()
        {
            SetSingleLine (true);
        }

        public float LineSpacingExtra { get; private set; }
        public float LineSpacingMultiplier { get; private set; } = 1f;

        public virtual void SetLineSpacing (float add, float mult)
        {
            LineSpacingExtra = add;
            LineSpacingMultiplier = mult;
        }

        public virtual TextUtils.TruncateAt Ellipsize { get; set; }

        public Layout Layout {
            get { return Width <= 0 ? null : new StaticLayout (text, paint, Math.Max (1, Width - PaddingLeft - PaddingRight), Layout.Alignment.AlignNormal, LineSpacingMultiplier, LineSpacingExtra, false); }
        }

        public int LineCount {
            get { return Layout?.LineCount ?? 0; }
        }

        public int LineHeight {
            get { return (int) (textSize * 1.2f * LineSpacingMultiplier + LineSpacingExtra); }
        }

        public IMovementMethod MovementMethod { get; set; }

        public InputTypes InputType { get; set; }

        public ImeAction ImeOptions { get; set; }

        public void SetCompoundDrawablesWithIntrinsicBounds (int left, int top, int right, int bottom)
        {
        }

        public void SetCompoundDrawablesWithIntrinsicBounds (Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
        }

        public void SetCompoundDrawables (Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
        }

        public void SetShadowLayer (float radius, float dx, float dy, Color color)
        {
        }

        public void SetTextAppearance (Context context, int resid)
        {
        }

        public void SetHorizontallyScrolling (bool whether)
        {
        }

        /// <summary>Sends an editor action (the keyboard's Search/Done key) as the phone's keyboard would.</summary>
        public virtual void OnEditorAction (ImeAction actionCode)
        {
            EditorAction?.Invoke (this, new EditorActionEventArgs (false, actionCode, null));
        }

        protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
        {
            int width = View.MeasureSpec.GetSize (widthMeasureSpec);
            int lines = Math.Max (1, Math.Min (maxLines, Width > 0 ? LineCount : 1));
            int height = lines * LineHeight + PaddingTop + PaddingBottom;
            SetMeasuredDimension (GetDefaultSize (width, widthMeasureSpec), ResolveSize (height, heightMeasureSpec));
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs (bool handled, ImeAction actionId, KeyEvent e)
            {
                Handled = handled;
                ActionId = actionId;
                Event = e;
            }

            public bool Handled { get; set; }
            public ImeAction ActionId { get; private set; }
            public KeyEvent Event { get; private set; }
        }
    }

    [Register ("android/widget/EditText", DoNotGenerateAcw = true)]
    public class EditText : TextView
    {
        public EditText (Context context) : base (context) { }
        public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { }
        public EditText (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
        protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        public void SetSelection (int index)
        {
        }

        public void SelectAll ()
        {
        }
    }

    [Register ("android/widget/Button", DoNotGenerateAcw = true)]
    public class Button : TextView
    {
        public Button (Context context) : base (context) { Clickable = true; }
        public Button (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
        public Button (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { Clickable = true; }
        protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("android/widget/CompoundButton", DoNotGenerateAcw = true)]
    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton (Context context) : base (context) { }
        protected CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs) { isChecked = (attrs as XmlAttributeSet)?.AndroidValue ("checked") == "true"; }
        protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked {
            get { return isChecked; }
            set {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
                Android.App.Host.NotifyChanged ();
            }
        }

        public void Toggle ()
        {
            Checked = !Checked;
        }

        public override bool PerformClick ()
        {
            Toggle ();
            return base.PerformClick ();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs (bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; private set; }
        }
    }

    [Register ("android/widget/CheckBox", DoNotGenerateAcw = true)]
    public class CheckBox : CompoundButton
    {
        public CheckBox (Context context) : base (context) { }
        public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
    }

    [Register ("android/widget/RadioButton", DoNotGenerateAcw = true)]
    public class RadioButton : CompoundButton
    {
        public RadioButton (Context context) : base (context) { }
        public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
    }

    [Register ("android/widget/ToggleButton", DoNotGenerateAcw = true)]
    public class ToggleButton : CompoundButton
    {
        public ToggleButton (Context context) : base (context) { }
        public ToggleButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
    }
}

namespace Android.Widget
{
    [Register ("android/widget/AutoCompleteTextView", DoNotGenerateAcw = true)]
    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView (Context context) : base (context) { }
        public AutoCompleteTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
        public AutoCompleteTextView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
        protected AutoCompleteTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        public int Threshold { get; set; }

        public void DismissDropDown ()
        {
        }
    }
}
