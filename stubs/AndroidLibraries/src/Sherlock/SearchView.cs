// Stand-in for ActionBarSherlock's SearchView (Xamarin.ActionbarSherlockBinding.Widget):
// a search button, the query field (abs__search_src_text) and a close button. Iconified hides
// the field; the keyboard's search key in the field submits the query.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace Xamarin.ActionbarSherlockBinding.Widget
{
    [Register ("com/actionbarsherlock/widget/SearchView", DoNotGenerateAcw = true)]
    public class SearchView : LinearLayout
    {
        readonly ImageView searchButton;
        readonly AutoCompleteTextView queryField;
        readonly ImageView closeButton;
        bool iconified = true;
        /// <summary>
        /// Never changes in this stub, since there is no setter, so the field collapses whenever
        /// iconified is set; the library lets this be turned off.
        /// </summary>
        bool iconifiedByDefault = true;
        View.IOnClickListener searchClickListener;
        IOnCloseListener closeListener;

        public SearchView (Context context) : this (context, null)
        {
        }

        public SearchView (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            Orientation = Horizontal;
            searchButton = new ImageView (context) { Id = ResourceTable.IdNamed ("abs__search_button") };
            queryField = new AutoCompleteTextView (context) { Id = ResourceTable.IdNamed ("abs__search_src_text"), ImeOptions = ImeAction.Search };
            closeButton = new ImageView (context) { Id = ResourceTable.IdNamed ("abs__search_close_btn") };
            AddView (searchButton);
            AddView (queryField);
            AddView (closeButton);
            searchButton.Click += (s, e) => OnSearchClicked ();
            closeButton.Click += (s, e) => OnCloseClicked ();
            queryField.TextChanged += (s, e) => OnTextChanged (queryField.Text);
            queryField.EditorAction += (s, e) => {
                if (e.ActionId == ImeAction.Search || e.ActionId == ImeAction.Go || e.ActionId == ImeAction.Done) {
                    OnSubmitQuery ();
                    e.Handled = true;
                }
            };
            UpdateViews ();
        }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public event EventHandler<CloseEventArgs> Close;
        public event EventHandler SearchClick;

        public string Query {
            get { return queryField.Text; }
        }

        public string QueryHint {
            get { return queryField.Hint; }
            set { queryField.Hint = value; }
        }

        public bool Iconified {
            get { return iconified; }
            set {
                if (value)
                    OnCloseClicked ();
                else
                    OnSearchClicked ();
            }
        }

        public void SetOnSearchClickListener (View.IOnClickListener listener)
        {
            searchClickListener = listener;
        }

        public void SetOnCloseListener (IOnCloseListener listener)
        {
            closeListener = listener;
        }

        /// <summary>Sets the queryField's text (telling the change listeners) and submits it when asked and not empty.</summary>
        public void SetQuery (string query, bool submit)
        {
            queryField.Text = query ?? "";
            if (submit && !string.IsNullOrEmpty (query))
                OnSubmitQuery ();
        }

        void UpdateViews ()
        {
            bool collapsed = iconified && iconifiedByDefault;
            searchButton.Visibility = collapsed ? ViewStates.Visible : ViewStates.Gone;
            queryField.Visibility = collapsed ? ViewStates.Gone : ViewStates.Visible;
            closeButton.Visibility = collapsed ? ViewStates.Gone : ViewStates.Visible;
        }

        void OnSearchClicked ()
        {
            iconified = false;
            UpdateViews ();
            queryField.RequestFocus ();
            searchClickListener?.OnClick (this);
            SearchClick?.Invoke (this, EventArgs.Empty);
        }

        void OnCloseClicked ()
        {
            if (queryField.Text.Length == 0) {
                if (iconifiedByDefault) {
                    bool handled = closeListener != null && closeListener.OnClose ();
                    if (!handled && Close != null) {
                        var e = new CloseEventArgs (false);
                        Close (this, e);
                        handled = e.Handled;
                    }
                    if (!handled) {
                        queryField.ClearFocus ();
                        iconified = true;
                        UpdateViews ();
                    }
                }
            } else {
                queryField.Text = "";
                queryField.RequestFocus ();
            }
        }

        void OnTextChanged (string text)
        {
            QueryTextChange?.Invoke (this, new QueryTextChangeEventArgs (false, text));
        }

        void OnSubmitQuery ()
        {
            string query = queryField.Text;
            // Only an empty query is skipped here, so a query of spaces alone is submitted; the
            // library's SearchView skips a query whose trimmed length is zero. Handled on the
            // event args is never read, so nothing falls back to a search intent, unlike the
            // library, which launches the search when the listener does not handle it and a
            // searchable is set.
            if (query.Length == 0)
                return;
            QueryTextSubmit?.Invoke (this, new QueryTextSubmitEventArgs (false, query));
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs (bool handled, string p0)
            {
                Handled = handled;
                P0 = p0;
            }

            public bool Handled { get; set; }
            public string P0 { get; private set; }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs (bool handled, string p0)
            {
                Handled = handled;
                P0 = p0;
            }

            public bool Handled { get; set; }
            public string P0 { get; private set; }
        }

        public class CloseEventArgs : EventArgs
        {
            public CloseEventArgs (bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        [Register ("com/actionbarsherlock/widget/SearchView$OnCloseListener", DoNotGenerateAcw = true)]
        public interface IOnCloseListener : IJavaObject
        {
            bool OnClose ();
        }
    }
}
