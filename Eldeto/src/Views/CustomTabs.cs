/*
 * Draws a row of equally weighted text tabs with separators between them and reports when the user
 * changes tab. Tabs are built in a fixed sequence. BeginTransaction clears the row and the
 * selection, and AddTab appends a TabView whose ID is its index. EndTransaction adds the tabs to
 * the layout with a divider between neighbours and the first tab highlighted. A tap on an
 * unselected tab highlights it and raises OnTabSelected, while SetSelectedTab only moves the
 * highlight.
 */
namespace Eldeto.Views
{

	using System;
	using System.Collections.Generic;

	using Android.Content;
	using Android.Text;
	using Android.Util;
	using Android.Views;
	using Android.Widget;
	using Eldeto.Utils;

#nullable enable

	/// <summary>
	/// Carries the index of the tab the user picked.
	/// </summary>
	public class TabEventArgs : EventArgs
	{
		public int TabId { set; get; }
	}

	public class TabView : TextView
	{
		/// <summary>
		/// Index of the tab in CustomTabs' list, not its child position, since separators sit
		/// between the tabs.
		/// </summary>
		public int ID { set; get; }

		public TabView(Context context) : base(context)
		{
			Initialize();
		}

		public TabView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public TabView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{
			// Gives 8dp of vertical padding and a 48dp minimum height, converted to pixels for the
			// current screen.
			int padding = Converter.ConvertDpToPixel(8f);
			SetPadding(0, padding, 0, padding);
			SetTextSize(ComplexUnitType.Sp, 14f);
			SetSingleLine(true);
			SetTextColor(Resources!.GetColor(Resource.Color.tab_text));
			SetMinHeight(Converter.ConvertDpToPixel(48f));
			Gravity = GravityFlags.Center;
			Ellipsize = TextUtils.TruncateAt.End;
		}
	}

    public class CustomTabs: LinearLayout
    {
        List<TabView>           tabs;
        int                     selectedTabId;

        public event EventHandler<TabEventArgs>     OnTabSelected;

        #region Constructors

        public CustomTabs (Context context) 
            : base (context)
        {
            Initialize();
        }

        public CustomTabs (Context context, IAttributeSet attrs) 
            : base (context, attrs)
        {
            Initialize();
        }

        public CustomTabs (Context context, IAttributeSet attrs, int defStyle) 
            : base (context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            tabs = new List<TabView>();
            this.SetBackgroundResource(Resource.Drawable.custom_tab_border);
        }
        #endregion

        public CustomTabs BeginTransaction()
        {
            this.RemoveAllViews();
            tabs.Clear();
            selectedTabId = 0;
            return this;
        }

        public CustomTabs AddTab(string title)
        {
            TabView tab = new TabView(this.Context);
            tab.Text = title;
            // IDs follow insertion order: the first tab is 0, the second is 1.
            tab.ID = tabs.Count;
            tabs.Add(tab);
            return this;
        }

        public void EndTransaction()
        {
            for (int i = 0, len = tabs.Count; i < len; i++)
            {
                TabView tabView = tabs[i];
                // Every tab gets weight 1, so the row's width is shared evenly.
                tabView.LayoutParameters = new LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent, 1.0f);
                tabView.Click += OnTabClick;

                if (i == 0)
                {
                    tabView.SetBackgroundResource(Resource.Drawable.custom_tab_bg_selected);
                }
                else
                {
                    tabView.SetBackgroundResource(Resource.Drawable.custom_tab_background);
                }

                this.AddView(tabView);

                // Separators go only between tabs, so n tabs get n-1. Two tabs yield the children
                // tab, separator, tab.
                if (i != len - 1)
                {
                    AddDelimiter();
                }
            }
        }

        /// <summary>
        /// Adds a 1dp wide, full-height view coloured tab_separator.
        /// </summary>
        private void AddDelimiter()
        {
            // making separator
            View separator = new View(this.Context);
            Android.Widget.LinearLayout.LayoutParams separatorParams = new Android.Widget.LinearLayout.LayoutParams(Converter.ConvertDpToPixel(1f), ViewGroup.LayoutParams.FillParent);
            separator.LayoutParameters = separatorParams;
            separator.SetBackgroundColor(this.Resources.GetColor(Resource.Color.tab_separator));
            this.AddView(separator);
        }

        void OnTabClick(object sender, EventArgs e)
        {
            TabView tabView = (TabView)sender;

            // Tapping the already selected tab does nothing and raises no event.
            if (tabView.ID == selectedTabId)
            {
                return;
            }

            SetSelectedTab(tabView.ID);
            if (OnTabSelected != null)
            {
                TabEventArgs tabArgs  = new TabEventArgs();
                tabArgs.TabId = tabView.ID;
                OnTabSelected(sender, tabArgs);
            }
        }

        /// <summary>
        /// Matches by list index, so ID should be a value AddTab handed out. Any other value leaves
        /// no tab highlighted.
        /// </summary>
        public void SetSelectedTab(int ID)
        {
            selectedTabId = ID;

            for (int i = 0; i < tabs.Count; i++)
            {
                if (i == ID)
                {
                    tabs[i].SetBackgroundResource(Resource.Drawable.custom_tab_bg_selected);
                }
                else
                {
                    tabs[i].SetBackgroundResource(Resource.Drawable.custom_tab_background);
                }
            }
        }
    }
}
