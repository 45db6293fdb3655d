/*
 * Builds a side menu once and reuses that view on later OnCreateView calls. The menu has a header
 * row, three action rows, and, for each active channel, a header, an "all" row when the channel
 * has active top categories, and one row per active category. Taps are forwarded to an
 * IAboutFragmentEvents listener, taken from the activity or set explicitly, and highlight the
 * tapped row. IsBlockSelect suppresses every tap. The chosen channel or category is saved to the
 * bundle, and when the menu is rebuilt the matching row is highlighted.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using JalleZo;
using Java.Lang;
using Vici.CoolStorage;
using Xamarin.ActionbarSherlockBinding.App;
using System.Linq;
using Eldeto.Views;
using Android.App;

namespace Eldeto.Fragments
{
	public class MenuFragment : SherlockFragment
	{
		public static readonly string TAG = "MenuFragment";
		private static readonly string lastCategory = "Menu selected category";
		/// <summary>
		/// Bundle keys for the selected channel and category. Only one of them is written per save.
		/// </summary>
		private static readonly string lastChannel = "Menu selected channel";

		private  LinearLayout menu;
		private  Context context;
		/// <summary>
		/// selectedView is the highlighted row. lastSelectCat is the last channel or category row,
		/// which SetLastSelectedView re-highlights.
		/// </summary>
		private  View selectedView;
		private  View lastSelectCat;

		private  Channel curChannel;
		private  TopCategory curCategory;

		private  IAboutFragmentEvents mListener;
		public bool IsBlockSelect{ get; set;}

		public MenuFragment(Context context, Channel channel){
			this.context = context;
			this.curChannel = channel;
		}
		public MenuFragment(Context context, TopCategory category){
			this.context = context;
			this.curCategory = category;
		}
		public MenuFragment(Context context){
			this.context = context;
		}
		/// <summary>
		/// Without a context argument, the application context is used.
		/// </summary>
		public MenuFragment(){
			this.context = Android.App.Application.Context;
		}
		/// <summary>
		/// Used by the runtime when it re-creates the managed wrapper of an existing Java object.
		/// </summary>
		public MenuFragment(IntPtr p1, Android.Runtime.JniHandleOwnership p2):base(p1,p2){
		}

		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);
			// A failed cast is swallowed, so the listener can instead be supplied through
			// SetFragmentListener.
			try{
				mListener = (IAboutFragmentEvents) activity;
			}catch(System.Exception e){
			}
		}
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The menu is built only on the first call. Later calls detach the cached view from
			// its old parent, because a view can have only one parent before it is returned again.
			if (menu == null) {
				if (savedInstanceState != null) {
					int tmpID = 0;
					// A saved channel ID takes precedence over a category ID. A value of 0 means
					// nothing was saved.
					tmpID = savedInstanceState.GetInt (lastChannel, 0);
					if (tmpID != 0) {
						curChannel = Channel.ReadSafe (tmpID);
					} else {
						tmpID = savedInstanceState.GetInt (lastCategory, 0);
						if (tmpID != 0) {
							curCategory = TopCategory.ReadSafe (tmpID);
						}
					}
				}
				menu = inflater.Inflate (Resource.Layout.menu, null, false) as LinearLayout;
				// Row 0 is a header, and rows 1 to 3 are action rows, each with an icon, a title
				// and a click handler.
				for (int i = 0; i < 4; ++i) {
					View itemView;
					if (i == 0) {
						itemView = inflater.Inflate (Resource.Layout.menu_group_datasource_item, null);
						itemView.FindViewById<TextView> (Resource.Id.sourceNameView).SetText (Resource.String.about_title);
					} else {
						itemView = inflater.Inflate (Resource.Layout.menu_datasource_item, null);
						string strTitle = string.Empty;
						Bitmap iconImage = null;
						BitmapFactory.Options options = new BitmapFactory.Options();
						options.InPurgeable = true;
						switch (i) {
						case 1:
							iconImage = BitmapFactory.DecodeResource (Resources, Resource.Drawable.i_qrcode);
							strTitle = Resources.GetString (Resource.String.menu_scan_qr_code);
							itemView.Click += OnSelectQR;
							break;
						case 2:
							iconImage = BitmapFactory.DecodeResource (Resources, Resource.Drawable.i_about);
							strTitle = Resources.GetString (Resource.String.menu_about_developer);
							itemView.Click += OnSelectAboutDeveloper;
							break;
						case 3:
							iconImage = BitmapFactory.DecodeResource (Resources, Resource.Drawable.i_provider_on_vd);
							strTitle = Resources.GetString (Resource.String.menu_only_on_vi_media_provider);
							itemView.Click += OnSelectPageApp;
							break;
						}

						itemView.FindViewById<TextView> (Resource.Id.titleView).Text = strTitle;
						itemView.FindViewById<ImageView> (Resource.Id.logoView).SetImageBitmap (iconImage);
					}

					menu.AddView (itemView);
				}

				var chs = Channel.All ().FilteredBy ("Active=1");
				bool isSelected = false;
				foreach (Channel channel in chs) {
					View channelView = inflater.Inflate(Resource.Layout.menu_group_datasource_item, null);
					channelView.FindViewById<TextView> (Resource.Id.sourceNameView).Text = channel.Name;
					menu.AddView (channelView);

					var categories = channel.TopCategories.FilteredBy ("Active=1");
					if (categories.Count > 0) {
						View menuItemView = inflater.Inflate(Resource.Layout.menu_category_item, null);
						var menuTextView = menuItemView.FindViewById<MenuTextView> (Resource.Id.menuItemTextView);
						menuTextView.SetText (Resource.String.menu_category_all);
						// The "all" row keeps the channel ID in CategoryID. OnSelectChannel reads
						// it back as a channel ID.
						menuTextView.CategoryID = channel.ChannelID;
						// The first matching row wins. If nothing was preselected, the first
						// channel that has categories gets its "all" row selected and becomes
						// current. For example, with channel A having no categories and channel B
						// having two, B is chosen.
						if (!isSelected) {
							if (curChannel != null || curCategory != null) {
								if (curChannel == channel) {
									isSelected = true;
									lastSelectCat = menuItemView; 
									selectedView = menuItemView;
								}
							} else {
								isSelected = true;
								selectedView = menuItemView;
								lastSelectCat = menuItemView;
								curChannel = channel;
								curCategory = null;

							}
						}

						menuItemView.Click += OnSelectChannel;
						menu.AddView (menuItemView);
					}

					foreach (TopCategory category in categories) {
						View menuItemView = inflater.Inflate (Resource.Layout.menu_category_item, null);
						var menuTextView = menuItemView.FindViewById<MenuTextView> (Resource.Id.menuItemTextView);
						// A category row is preselected only when a category was restored or
						// passed in and no row is selected yet.
						if (!isSelected && curCategory != null && curCategory == category) {
							isSelected = true;
							selectedView = menuItemView;
							lastSelectCat = menuItemView;
						}
						menuTextView.Text = category.Name;
						menuTextView.CategoryID = category.CategoryID;
						menuItemView.Click += OnSelectCategory;
						menu.AddView (menuItemView);
					}
				}
				// Highlights nothing if no row was selected, for example when no active channel has
				// categories or the restored item is no longer listed.
				SelectStartView ();
			} else {
				var parent = menu.Parent as ViewGroup;
				if( parent != null )
					parent.RemoveView(menu);
			}
			return menu;
		}

		/// <summary>
		/// Highlights the row and remembers it. The current channel changes, and the listener is
		/// called, only when a listener exists.
		/// </summary>
		void OnSelectChannel (object sender, System.EventArgs args){
			if(IsBlockSelect){
				return;
			}
			var parent = sender as View;
			lastSelectCat = parent;

			if (selectedView != parent ) {
				ChangeDrawable (parent);
			}

			if (mListener != null) {
				MenuTextView textView = parent.FindViewById<MenuTextView> (Resource.Id.menuItemTextView);
				var channel = Channel.ReadSafe (textView.CategoryID);
				curChannel = channel;
				curCategory = null;
				mListener.OnSelectedChannel (channel);
			}
		}

		/// <summary>
		/// Clears the channel so that a save writes the category key instead.
		/// </summary>
		void OnSelectCategory (object sender, System.EventArgs args){
			if(IsBlockSelect){
				return;
			}
			var parent = sender as View;
			lastSelectCat = parent;

			if (selectedView != parent ) {
				ChangeDrawable (parent);
			}

			if (mListener != null) {
				MenuTextView textView = parent.FindViewById<MenuTextView> (Resource.Id.menuItemTextView);
				var category = TopCategory.ReadSafe (textView.CategoryID);
				curChannel = null;
				curCategory = category;
				mListener.OnSelectedCategory (category);
			}
		}
		/// <summary>
		/// QR and app-page actions leave the highlight unchanged.
		/// </summary>
		void OnSelectQR (object sender, System.EventArgs args){
			if (IsBlockSelect) {
				return;
			}
			if (mListener != null) {
				mListener.OnSelectQRAction ();
			}
		}
		/// <summary>
		/// Highlights this row without updating lastSelectCat, so SetLastSelectedView can later
		/// return the highlight to the channel or category row.
		/// </summary>
		void OnSelectAboutDeveloper (object sender, System.EventArgs args){
			if(IsBlockSelect){
				return;
			}
			var parent = sender as View;
			if (selectedView != parent ) {
				ChangeDrawable (parent);
			}

			if (mListener != null) {
				mListener.OnSelectAboutDeveloper ();
			}
		}
		void OnSelectPageApp (object sender, System.EventArgs args){
			if (IsBlockSelect) {
				return;
			}
			if (mListener != null) {
				mListener.OnSelectPageApp ();
			}
		}

		/// <summary>
		/// Removes the previous highlight before marking the new row, so at most one row is
		/// colored.
		/// </summary>
		private void ChangeDrawable(View view){
			ResetSelectItem ();
			selectedView = view;
			selectedView.SetBackgroundColor (Resources.GetColor (Resource.Color.holo_blue_light));
		}
		/// <summary>
		/// Restores the previous row's default background drawable.
		/// </summary>
		public void ResetSelectItem(){
			if (selectedView != null) {
				selectedView.SetBackgroundResource (Resource.Drawable.item_menu_background);
				selectedView = null;
			}
		}
		public void SetFragmentListener(IAboutFragmentEvents listener){
			mListener = listener;
		}
		public void SelectStartView(){
			// Does nothing if no row was selected while building the menu.
			if (selectedView != null) {
				selectedView.SetBackgroundColor (Resources.GetColor (Resource.Color.holo_blue_light));
			}
		}
		public void SetLastSelectedView(){
			if (lastSelectCat != null) {
				ChangeDrawable (lastSelectCat);
			}
		}
		public override void OnSaveInstanceState (Bundle p0)
		{
			// A channel is preferred. A category is saved only when no channel is current, and
			// nothing is saved when neither is set.
			if (curChannel != null) {
				p0.PutInt(lastChannel, curChannel.ChannelID);
			}else if(curCategory != null){
				p0.PutInt(lastCategory, curCategory.CategoryID);
			}
			base.OnSaveInstanceState (p0);
		}

			
		public interface IAboutFragmentEvents{
			void OnSelectQRAction();
			void OnSelectAboutDeveloper ();
			void OnSelectPageApp();
			void OnSelectedChannel(Channel channel);
			void OnSelectedCategory(TopCategory category);
		}
	}
}
