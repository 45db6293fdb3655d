// Stand-in for Android.Widget's adapters and adapter views: a list asks its adapter for the
// views of the items it has room for (GetView, reusing the view it had in that row), keeps
// them as its children, and reports clicks and scrolling to its listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register ("android/widget/Adapter", DoNotGenerateAcw = true)]
    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        bool HasStableIds { get; }
        bool IsEmpty { get; }
        int ViewTypeCount { get; }
        Java.Lang.Object GetItem (int position);
        long GetItemId (int position);
        int GetItemViewType (int position);
        View GetView (int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver (DataSetObserver observer);
        void UnregisterDataSetObserver (DataSetObserver observer);
    }

    [Register ("android/widget/ListAdapter", DoNotGenerateAcw = true)]
    public interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled ();
        bool IsEnabled (int position);
    }

    [Register ("android/widget/SpinnerAdapter", DoNotGenerateAcw = true)]
    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView (int position, View convertView, ViewGroup parent);
    }

    [Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<DataSetObserver> observers = new List<DataSetObserver> ();

        protected BaseAdapter ()
        {
        }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem (int position);
        public abstract long GetItemId (int position);
        public abstract View GetView (int position, View convertView, ViewGroup parent);

        public virtual bool HasStableIds { get { return false; } }
        public virtual bool IsEmpty { get { return Count == 0; } }
        public virtual int ViewTypeCount { get { return 1; } }
        public virtual int GetItemViewType (int position) { return 0; }
        public virtual bool AreAllItemsEnabled () { return true; }
        public virtual bool IsEnabled (int position) { return true; }

        public virtual View GetDropDownView (int position, View convertView, ViewGroup parent)
        {
            return GetView (position, convertView, parent);
        }

        public virtual void RegisterDataSetObserver (DataSetObserver observer)
        {
            lock (observers)
                observers.Add (observer);
        }

        public virtual void UnregisterDataSetObserver (DataSetObserver observer)
        {
            lock (observers)
                observers.Remove (observer);
        }

        public virtual void NotifyDataSetChanged ()
        {
            DataSetObserver[] all;
            lock (observers)
                all = observers.ToArray ();
            foreach (var o in all)
                o.OnChanged ();
        }
    }

    /// <summary>A managed value handed out where Java wants an object.</summary>
    public sealed class ObjectBox : Java.Lang.Object
    {
        public ObjectBox (object value)
        {
            Value = value;
        }

        public object Value { get; private set; }

        public override string ToString ()
        {
            return Value?.ToString ();
        }
    }

    /// <summary>
    /// Items shown as text in a layout's TextView (the root, or the one with textViewResourceId).
    /// A list handed in is used itself, so Add and Clear change it, as on Android.
    /// </summary>
    [Register ("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
    public class ArrayAdapter : BaseAdapter, IFilterable
    {
        readonly Context context;
        readonly int resource;
        readonly int textViewResourceId;
        internal readonly System.Collections.IList Items;

        internal ArrayAdapter (Context context, int resource, int textViewResourceId, System.Collections.IList items)
        {
            this.context = context;
            this.resource = resource;
            this.textViewResourceId = textViewResourceId;
            Items = items;
        }

        public Context Context {
            get { return context; }
        }

        public override int Count {
            get { return Items.Count; }
        }

        public override Java.Lang.Object GetItem (int position)
        {
            object item = Items [position];
            return item as Java.Lang.Object ?? (item == null ? null : new ObjectBox (item));
        }

        public override long GetItemId (int position)
        {
            return position;
        }

        internal void Changed ()
        {
            NotifyDataSetChanged ();
        }

        public virtual Filter Filter {
            // Always null here. Android's ArrayAdapter returns a working filter over its items.
            get { return null; }
        }

        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null) {
                if (resource == Android.Resource.Layout.SimpleListItem1 || resource == Android.Resource.Layout.SimpleSpinnerItem || resource == Android.Resource.Layout.SimpleDropDownItem1Line)
                    view = new TextView (context) { Id = Android.Resource.Id.Text1 };
                else
                    view = new LayoutInflater (context).Inflate (resource, parent, false);
            }
            // When textViewResourceId is 0, a layout whose root is not a TextView is searched for
            // Text1, and a view that is not found gives a NullReferenceException on the next line.
            // Android instead throws IllegalStateException, saying either that the resource must
            // be a TextView or that the view with that id was not found.
            var text = (TextView) (textViewResourceId == 0 ? view as TextView ?? view.FindViewById (Android.Resource.Id.Text1) : view.FindViewById (textViewResourceId));
            text.Text = Items [position]?.ToString ();
            return view;
        }
    }

    [Register ("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter (Context context, int textViewResourceId) : this (context, textViewResourceId, 0, new List<T> ())
        {
        }

        public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects) : this (context, textViewResourceId, 0, objects)
        {
        }

        public ArrayAdapter (Context context, int resource, int textViewResourceId, IList<T> objects)
            : base (context, resource, textViewResourceId, objects as System.Collections.IList ?? new List<T> (objects))
        {
        }

        public new T GetItem (int position)
        {
            return (T) Items [position];
        }

        public void Add (T item)
        {
            Items.Add (item);
            Changed ();
        }

        public void Clear ()
        {
            Items.Clear ();
            Changed ();
        }
    }

    [Register ("android/widget/Filterable", DoNotGenerateAcw = true)]
    public interface IFilterable : IJavaObject
    {
        Filter Filter { get; }
    }

    [Register ("android/widget/Filter", DoNotGenerateAcw = true)]
    public abstract class Filter : Java.Lang.Object
    {
    }

    public enum ScrollState
    {
        Idle = 0,
        TouchScroll = 1,
    }

    [Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
    public abstract class AdapterView : ViewGroup
    {
        public const long InvalidRowId = long.MinValue;

        protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
        protected AdapterView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public IOnItemClickListener OnItemClickListener { get; set; }

        internal abstract IAdapter AdapterCore { get; }

        public virtual int Count {
            get { return AdapterCore?.Count ?? 0; }
        }

        public virtual long GetItemIdAtPosition (int position)
        {
            IAdapter a = AdapterCore;
            return a == null || position < 0 || position >= a.Count ? InvalidRowId : a.GetItemId (position);
        }

        public View EmptyView { get; set; }

        /// <summary>Tells the item click listener and handlers of a click on position; false when none listens.</summary>
        public virtual bool PerformItemClick (View view, int position, long id)
        {
            bool handled = false;
            if (OnItemClickListener != null) {
                OnItemClickListener.OnItemClick (this, view, position, id);
                handled = true;
            }
            if (ItemClick != null) {
                ItemClick (this, new ItemClickEventArgs (this, view, position, id));
                handled = true;
            }
            return handled;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        [Register ("android/widget/AdapterView$OnItemClickListener", DoNotGenerateAcw = true)]
        public interface IOnItemClickListener : IJavaObject
        {
            void OnItemClick (AdapterView parent, View view, int position, long id);
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
        protected AdapterView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }

        public abstract T Adapter { get; set; }

        internal override IAdapter AdapterCore {
            get { return Adapter; }
        }
    }

    /// <summary>
    /// A scrolling list: its children are the header views, the views of the items in the rows it
    /// has room for and the footer views. Positions count as on Android: the headers first, then
    /// the adapter's items, then the footers.
    /// </summary>
    [Register ("android/widget/AbsListView", DoNotGenerateAcw = true)]
    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        IListAdapter adapter;
        readonly Observer observer;
        readonly List<View> itemViews = new List<View> ();
        readonly List<int> itemTypes = new List<int> ();
        internal readonly List<View> headers = new List<View> ();
        internal readonly List<View> footers = new List<View> ();
        int first;
        bool dirty = true;
        bool filling;
        IOnScrollListener scrollListener;

        protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { observer = new Observer (this); }
        protected AbsListView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { observer = new Observer (this); }

        public override IListAdapter Adapter {
            get { return adapter; }
            // The adapter is kept as given, and this class does its own counting of header and
            // footer positions. Android's ListView wraps the adapter in a HeaderViewListAdapter
            // when it has headers or footers, and Adapter then returns that wrapper.
            set {
                adapter?.UnregisterDataSetObserver (observer);
                adapter = value;
                adapter?.RegisterDataSetObserver (observer);
                first = 0;
                foreach (View v in itemViews)
                    RemoveViewSilently (v);
                itemViews.Clear ();
                itemTypes.Clear ();
                DataChanged ();
            }
        }

        void DataChanged ()
        {
            dirty = true;
            RequestLayout ();
            Host.NotifyChanged ();
        }

        public void SetOnScrollListener (IOnScrollListener l)
        {
            scrollListener = l;
        }

        int Headers {
            get { return headers.Count; }
        }

        int Items {
            get { return adapter?.Count ?? 0; }
        }

        public override int Count {
            get { return Headers + Items + footers.Count; }
        }

        public override long GetItemIdAtPosition (int position)
        {
            int i = position - Headers;
            return i < 0 || i >= Items ? -1 : adapter.GetItemId (i);
        }

        /// <summary>The first position shown (the headers stay on top).</summary>
        public int FirstVisiblePosition {
            get { return first == 0 ? 0 : Headers + first; }
        }

        public int LastVisiblePosition {
            get { return first + itemViews.Count >= Items ? Count - 1 : Headers + first + itemViews.Count - 1; }
        }

        /// <summary>Items shown per row.</summary>
        protected virtual int Columns {
            get { return 1; }
        }

        /// <summary>How many item rows fit (rows of 48dp).</summary>
        int Rows {
            get {
                float row = 48 * Resources.DisplayMetrics.Density;
                int height = Height > 0 ? Height : Resources.DisplayMetrics.HeightPixels;
                return Math.Max (1, (int) Math.Ceiling (height / row));
            }
        }

        /// <summary>
        /// Jumps at once, with no animation. Android scrolls over several frames.
        /// </summary>
        public void SmoothScrollToPosition (int position)
        {
            if (position < FirstVisiblePosition || position > LastVisiblePosition)
                ScrollTo (Math.Max (0, position - Headers - Rows * Columns + 1));
        }

        /// <summary>Scrolls so that the adapter's item at position comes first.</summary>
        void ScrollTo (int position)
        {
            int count = Items;
            position = Math.Max (0, Math.Min (position, count - 1));
            position -= position % Columns;
            if (position == first)
                return;
            first = position;
            scrollListener?.OnScrollStateChanged (this, ScrollState.TouchScroll);
            DataChanged ();
            Host.Post (() => {
                scrollListener?.OnScrollStateChanged (this, ScrollState.Idle);
            });
        }

        /// <summary>The view shown for a position (made through the adapter if the item is out of sight).</summary>
        public View ViewAt (int position)
        {
            if (position < Headers)
                return headers [position];
            int item = position - Headers;
            if (item >= Items)
                return footers [item - Items];
            int i = item - first;
            if (i >= 0 && i < itemViews.Count)
                return itemViews [i];
            return adapter?.GetView (item, null, this);
        }

        void RemoveViewSilently (View v)
        {
            filling = true;
            try {
                RemoveView (v);
            } finally {
                filling = false;
            }
        }

        public override void RequestLayout ()
        {
            if (!filling)
                base.RequestLayout ();
        }

        /// <summary>Asks the adapter for the visible items' views (reusing the view the row had) and lays out the children.</summary>
        void Fill ()
        {
            int count = adapter?.Count ?? 0;
            if (first >= count)
                first = Math.Max (0, count - 1 - (count - 1) % Columns);
            int shown = Math.Max (0, Math.Min (count - first, Rows * Columns));
            filling = true;
            try {
                foreach (View h in headers.Concat (footers))
                    if (h.Parent == null)
                        AddView (h);
                for (int i = 0; i < shown; i++) {
                    int type = adapter.GetItemViewType (first + i);
                    // The only view offered for reuse is the one this same row held, and only if
                    // its type matches. Android's recycler may hand over any scrapped view of the
                    // matching type, whatever row it came from.
                    View convert = i < itemViews.Count && itemTypes [i] == type ? itemViews [i] : null;
                    View view = adapter.GetView (first + i, convert, this);
                    if (i < itemViews.Count) {
                        if (itemViews [i] != view) {
                            RemoveView (itemViews [i]);
                            AddView (view, IndexOfChild (footers.FirstOrDefault ()) is int fi && fi >= 0 ? fi : -1, view.LayoutParameters ?? new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
                            itemViews [i] = view;
                        }
                        itemTypes [i] = type;
                    } else {
                        int at = footers.Count > 0 ? IndexOfChild (footers [0]) : -1;
                        AddView (view, at, view.LayoutParameters ?? new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
                        itemViews.Add (view);
                        itemTypes.Add (type);
                    }
                }
                while (itemViews.Count > shown) {
                    RemoveView (itemViews [itemViews.Count - 1]);
                    itemViews.RemoveAt (itemViews.Count - 1);
                    itemTypes.RemoveAt (itemTypes.Count - 1);
                }
                if (EmptyView != null)
                    EmptyView.Visibility = count == 0 ? ViewStates.Visible : ViewStates.Gone;
            } finally {
                filling = false;
            }
        }

        protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension (GetDefaultSize (MinimumWidth, widthMeasureSpec), GetDefaultSize (MinimumHeight, heightMeasureSpec));
        }

        protected override void OnLayout (bool changed, int l, int t, int r, int b)
        {
            if (dirty || changed) {
                dirty = false;
                Fill ();
                int visible = LastVisiblePosition - FirstVisiblePosition + 1;
                scrollListener?.OnScroll (this, FirstVisiblePosition, visible, Count);
            }
            int width = r - l;
            int columns = Columns;
            int cellW = width / columns;
            int cellH = (int) (48 * Resources.DisplayMetrics.Density);
            int y = 0;
            foreach (View h in headers) {
                h.Measure (MeasureSpec.MakeMeasureSpec (width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec (cellH, MeasureSpecMode.AtMost));
                h.Layout (0, y, width, y + h.MeasuredHeight);
                y += h.MeasuredHeight;
            }
            for (int i = 0; i < itemViews.Count; i++) {
                View v = itemViews [i];
                // Each item cell is forced to exactly 48dp high and one column wide, and headers
                // and footers are held to at most 48dp, whatever their layout parameters say.
                // Android's ListView measures each row to its own height.
                v.Measure (MeasureSpec.MakeMeasureSpec (cellW, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec (cellH, MeasureSpecMode.Exactly));
                int x = (i % columns) * cellW;
                int top = y + (i / columns) * cellH;
                v.Layout (x, top, x + cellW, top + cellH);
            }
            y += (itemViews.Count + columns - 1) / columns * cellH;
            foreach (View f in footers) {
                f.Measure (MeasureSpec.MakeMeasureSpec (width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec (cellH, MeasureSpecMode.AtMost));
                f.Layout (0, y, width, y + f.MeasuredHeight);
                y += f.MeasuredHeight;
            }
        }

        /// <summary>A click on the row at a position (scrolled into sight first), as the phone's finger does.</summary>
        public bool ClickItem (int position)
        {
            if (position < 0 || position >= Count)
                return false;
            int item = position - Headers;
            if (item >= 0 && item < Items && (item < first || item >= first + itemViews.Count)) {
                ScrollTo (item);
                Fill ();
            }
            return PerformItemClick (ViewAt (position), position, GetItemIdAtPosition (position));
        }

        sealed class Observer : DataSetObserver
        {
            readonly AbsListView list;

            public Observer (AbsListView list)
            {
                this.list = list;
            }

            public override void OnChanged ()
            {
                list.DataChanged ();
            }
        }

        [Register ("android/widget/AbsListView$OnScrollListener", DoNotGenerateAcw = true)]
        public interface IOnScrollListener : IJavaObject
        {
            void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
            void OnScrollStateChanged (AbsListView view, [GeneratedEnum] ScrollState scrollState);
        }
    }

    [Register ("android/widget/ListView", DoNotGenerateAcw = true)]
    public class ListView : AbsListView
    {
        public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }

        public int HeaderViewsCount {
            get { return headers.Count; }
        }

        public void AddHeaderView (View v)
        {
            headers.Add (v);
            RequestLayout ();
        }

        /// <summary>
        /// data and isSelectable are dropped, so the header takes item clicks like any row. On
        /// Android, isSelectable false keeps the header from being clicked or selected, and data is
        /// what the adapter returns for the header's position.
        /// </summary>
        public void AddHeaderView (View v, Java.Lang.Object data, bool isSelectable)
        {
            AddHeaderView (v);
        }

        public void AddFooterView (View v)
        {
            footers.Add (v);
            RequestLayout ();
        }

        /// <summary>
        /// As with headers, data and isSelectable are dropped here.
        /// </summary>
        public void AddFooterView (View v, Java.Lang.Object data, bool isSelectable)
        {
            AddFooterView (v);
        }
    }

    [Register ("android/widget/GridView", DoNotGenerateAcw = true)]
    public class GridView : AbsListView
    {
        public const int AutoFit = -1;
        int numColumns = 1;

        public GridView (Context context, IAttributeSet attrs) : this (context, attrs, 0) { }

        public GridView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            var x = attrs as XmlAttributeSet;
            string n = x?.AndroidValue ("numColumns");
            if (n != null)
                numColumns = n == "auto_fit" ? AutoFit : int.Parse (n);
            string w = x?.AndroidValue ("columnWidth");
            if (w != null)
                ColumnWidth = (int) Android.Content.Res.ResourceTable.ParseDimension (w, context.Resources.DisplayMetrics);
        }

        public int ColumnWidth { get; private set; }

        public void SetNumColumns (int numColumns)
        {
            this.numColumns = numColumns;
            RequestLayout ();
        }

        protected override int Columns {
            get {
                if (numColumns > 0)
                    return numColumns;
                int width = Width > 0 ? Width : Resources.DisplayMetrics.WidthPixels;
                int column = ColumnWidth > 0 ? ColumnWidth : (int) (120 * Resources.DisplayMetrics.Density);
                return Math.Max (1, width / column);
            }
        }
    }
}

namespace Android.Database
{
    [Register ("android/database/DataSetObserver", DoNotGenerateAcw = true)]
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged ()
        {
        }
    }
}
