/*
 * Wraps a PopupWindow around a ListView inflated from popup_search_hints. The popup has a dark
 * background, accepts touches outside it and is set up to work with the soft keyboard. Every
 * constructor ends in Initialize, which builds the list and makes it the window's content.
 * ContentListView and Adapter let callers swap the list or its adapter, and both setters ignore
 * null.
 */
namespace Eldeto.Views
{
    using Android.Content;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using Eldeto.Utils;

    /**
    * Custom subclass of {@link PopupWindow} programmed to display a
    * provided list adapter as a sort of popup menu.
    */
    public class PopupListView : PopupWindow
    {
        private ListView mListView;
        private IListAdapter? mAdapter;

        #region implementation
        public PopupListView(Context context) 
        : base(context)
        {
            Initialize(context);
        }

        public PopupListView(Context context, IAttributeSet attrs) 
        :base(context, attrs)
        {
            Initialize(context);
        }

        public PopupListView(Context context, IAttributeSet attrs, int defStyle) 
        : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        /// <summary>
        /// The throwaway View only satisfies the base constructor; Initialize replaces it with the
        /// list.
        /// </summary>
        public PopupListView(Context context, int width, int height) 
        : base(new View(context), width, height)
        {
            Initialize(context);
        }

        void Initialize(Context context)
        {
            mListView = (ListView)((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.popup_search_hints, null, false);
            ContentView = mListView;
            SetBackgroundDrawable(context.Resources.GetDrawable(Resource.Drawable.popup_bg_black));
            OutsideTouchable = true;
            Touchable = true;

            SoftInputMode = SoftInput.AdjustResize;
            InputMethodMode = InputMethod.Needed;
        }

        public virtual ListView? ContentListView
        {
            get
            {
                return mListView;
            }
            set
            {
                // Replacing the list does not carry the current adapter over, so set Adapter again
                // afterwards.
                if (value != null)
                {
                    mListView = value;
                    ContentView = mListView;
                }
            }
        }

        public virtual IListAdapter? Adapter
        {
            get
            {
                return mAdapter;
            }
            set
            {
                // A null value leaves both the stored adapter and the list's adapter unchanged. A
                // non-null one goes to whichever list is current at that moment.
                if (value != null)
                {
                    mAdapter = value;
                    mListView.Adapter = mAdapter;
                }
            }
        }

        #endregion
    }

}
