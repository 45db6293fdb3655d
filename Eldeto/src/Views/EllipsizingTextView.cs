/*
 * Keeps the full text of a TextView and, when that text needs more than the set number of lines,
 * shows a copy trimmed at word boundaries and ending in three dots. OnTextChanged stores text set
 * from outside and marks the view stale. The next OnDraw rebuilds the shown text with StaticLayout
 * measurements at the current width, and raises EllipsizeStateChanged when the ellipsized state
 * flips. SetMaxLines and SetLineSpacing are overridden so the measuring layout uses the same
 * limits as the view.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Widget;

namespace Eldeto.Views {
    public class EllipsizingTextView : TextView {
        private const string Ellipsis = "...";
        
        public event EllipsizeEvent EllipsizeStateChanged;
        private bool isEllipsized;
        private bool isStale;
        /// <summary>
        /// Set while ResetText assigns the shortened text, so OnTextChanged does not overwrite
        /// FullText with it.
        /// </summary>
        private bool programmaticChange;

        public string FullText { get; private set; }
        
        /// <summary>
        /// -1 means no limit, and ResetText then shows FullText unchanged.
        /// </summary>
        private int maxLines = -1;
        private float lineSpacingMultiplier = 1.0f;
        private float lineAdditionalVerticalPadding = 0.0f;
        
        public string HintType;
        public EllipsizingTextView(Context context) 
            :base(context) {
            Initialization();
        }
        public EllipsizingTextView(Context context, IAttributeSet attrs)
            :base(context, attrs) {
            Initialization();
        }

        public EllipsizingTextView(Context context, IAttributeSet attrs, int defStyle)
            :base(context, attrs, defStyle) {

            Initialization();
        }
        public EllipsizingTextView (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            :base(javaReference, transfer) {    
            Initialization();   
        }

        private void Initialization() {
        }
        
        public bool IsEllipsized {
            get { return isEllipsized; }
        }
        
        public override void SetMaxLines(int maxLines) {
            base.SetMaxLines(maxLines);
            this.maxLines = maxLines;
            isStale = true;
        }

        public int GetMaxLines() {
            return maxLines;
        }

        public override void SetLineSpacing(float add, float mult) {
            lineAdditionalVerticalPadding = add;
            lineSpacingMultiplier = mult;
            base.SetLineSpacing(add, mult);
        }
        
        protected override void OnTextChanged(Java.Lang.ICharSequence text, int start, int before, int after) {
            base.OnTextChanged(text, start, before, after);

            if (!programmaticChange) {
                FullText = text.ToString();
                isStale = true;
            }
        }

        protected override void OnDraw(Canvas canvas) {
            if (isStale) {
                // Clears the built-in ellipsize mode before measuring. The public setter below
                // ignores writes, so the base property is set directly.
                base.Ellipsize = null;
                ResetText();
            }
            base.OnDraw(canvas);
        }

        protected override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);           
            if (newConfig.Orientation == Android.Content.Res.Orientation.Portrait)
            {
                // Portrait allows 5 lines and landscape 6; SetMaxLines marks the text stale so the
                // next draw trims it again.
                SetMaxLines(5);
            }
            else
            {
                SetMaxLines(6);
            }
            RequestLayout();
        }

        private void ResetText() {
            int maxLines = GetMaxLines();
            var workingText = FullText;
            bool ellipsized = false;
            if (maxLines != -1) {
                Layout layout = CreateWorkingLayout(workingText);
                if (layout.LineCount > maxLines) {
                    workingText = FullText.Substring(0, layout.GetLineEnd(maxLines - 1)).Trim();
                    while (CreateWorkingLayout(workingText + Ellipsis).LineCount > maxLines) {
                        int lastSpace = workingText.LastIndexOf(' ');
                        // Text with no space left cannot be shortened further and gets the dots
                        // even if it still needs more lines.
                        if (lastSpace == -1)
                            break;

                        workingText = workingText.Substring(0, lastSpace);
                    }

                    workingText = workingText + Ellipsis;
                    ellipsized = true;
                }
            }
            // Assigns only when the text differs, which avoids an extra text change.
            if (workingText != this.Text) {
                programmaticChange = true;
                try {
                    this.Text = workingText;
                } finally {
                    programmaticChange = false;
                }
            }
            isStale = false;
            if (ellipsized != isEllipsized) {
                isEllipsized = ellipsized;
                if (EllipsizeStateChanged != null) {
                    EllipsizeStateChanged(ellipsized);
                }
            }
        }
        
        private Layout CreateWorkingLayout(string workingText) {
            // Wraps at the view's current width minus horizontal padding, with the stored line
            // spacing, so the measurement matches how the view draws the text.
            return new StaticLayout(workingText, Paint, Width - PaddingLeft - PaddingRight,
                Layout.Alignment.AlignNormal, lineSpacingMultiplier, lineAdditionalVerticalPadding, false);
        }

        public override TextUtils.TruncateAt Ellipsize {
            get { return base.Ellipsize; }
            // Writes are discarded so callers cannot turn the built-in truncation back on
            // alongside the manual trimming.
            set { }
        }
    }
}
