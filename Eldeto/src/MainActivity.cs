/*
 * Runs the app's main screen: a sliding side menu, a single content area that shows one fragment
 * at a time (source list, product list, search, about page or a scanned item), and an action bar
 * with a search view and a QR scanner. curActivityState and previousActivityState record what is
 * on screen and what came before it, and Back, the menu button and closing search use them to
 * decide where to return. Loading work, such as updating sources, updating one data source or
 * downloading a scanned item, is handed to a retained ProcessFragment with an ActivityState code,
 * and ProcessComplete switches on that code to show the result. Many of these calls run on worker
 * threads, so fragment replacements are posted to the main looper and the loading view blocks menu
 * selection while work runs. The selected channel, category, source, search text and scan result
 * are saved in the instance-state bundle and read back after recreation.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content.Res;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Animation;
using Android.Text;

using Xamarin.ActionbarSherlockBinding.App;

using Org.Json;

using Eldeto.Content;
using Com.Slidingmenu.Lib;
using Eldeto.Utils;

using JalleZo;
using BraneTro;
using DraneNiaNetwork;

using NotificationCenter;
using Eldeto.AppNotifications;
using Eldeto.Adapters;
using Eldeto.Fragments;
using Xamarin.ActionbarSherlockBinding.Widget;
using Xamarin.ActionbarSherlockBinding.Views;
using Vici.CoolStorage;
using Eldeto.Views;
using System.Threading.Tasks;
using ZXing.Mobile;

using IMenu = Xamarin.ActionbarSherlockBinding.Views.IMenu;
using IMenuItem = Xamarin.ActionbarSherlockBinding.Views.IMenuItem;
using SearchView = Xamarin.ActionbarSherlockBinding.Widget.SearchView;
using Notification = NotificationCenter.Notification;

namespace Eldeto
{
		[Activity (Label = "Источники", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize |
		       ConfigChanges.SmallestScreenSize, ScreenOrientation = ScreenOrientation.Behind, AlwaysRetainTaskState = true, WindowSoftInputMode = Android.Views.SoftInput.AdjustPan)]
		public partial class MainActivity : SlidingFragmentActivity, DataSourcesFragment.IDataSourceFragmentListener, MenuFragment.IAboutFragmentEvents, ProductFragment.IProductFragmentListener, SearchFragment.ISearchFragmentListener, Xamarin.ActionbarSherlockBinding.Widget.SearchView.IOnCloseListener, View.IOnClickListener {

			// ключи для передачи информации о текущих данных активити
			static string BundleState = "Last state";
			static string BundleInputData = "Input data";
			static string BundlePreviousState = "Previous state";
			static string BundleCategory = "Last Category";
			static string BundleChannel = "Last Channel";
			static string BundleSource = "Last Source";
			static string BundleOpenedMenu = "Last state menu";
			static string BundleOpenedSearch = "Last opened state search";
			static string BundleSeachText = "Last search string";
			static string BundleQRResultType = "QR type";
			static string BundleQRResultID = "QR id";

			/// <summary>
			/// True while a pager view is registered with the sliding menu as ignored.
			/// OnPageProductsChange and OnPageHowtoChange share it, so the view is added only once
			/// and all ignored views are cleared as soon as either pager returns to page 0.
			/// </summary>
			bool isIgnor = false;
			SlidingMenu slidingMenu = null;

			IMenu menu = null;
			/// <summary>
			/// Becomes false when an open search field is restored, and OnCreateOptionsMenu then
			/// creates the new SearchView expanded instead of iconified.
			/// </summary>
			bool isIconField = true;

			/// <summary>
			/// The Show values describe what the content area displays. The same values are also
			/// passed as process IDs to ProcessFragment so that ProcessComplete knows which
			/// follow-up to run; in this class DownloadingSource and DownloadingProduct appear only
			/// as such IDs.
			/// </summary>
			enum ActivityState { FirstStart, ShowSources, ShowProducts, ShowScanner, ShowAboutDev, ShowSearch, ShowQRData, DownloadingSource, DownloadingProduct }
			/// <summary>
			/// Both states are saved to the bundle as ints. A previousActivityState of FirstStart
			/// makes Back finish the activity from any screen except search.
			/// </summary>
			ActivityState curActivityState = ActivityState.FirstStart;
			ActivityState previousActivityState = ActivityState.FirstStart;
			MobileBarcodeScanner scanner = null;
			/// <summary>
			/// Index of the top category that UpdateDataSourceList is updating. -1 means no pass is
			/// running, and each step raises the index by one before reading the list.
			/// </summary>
			int curPosUpdatingTopCat = -1;
			/// <summary>
			/// The last item opened from a scan, a search hint or an ID selection. It is kept so
			/// that the error view's retry button and a restored instance can reopen that item.
			/// </summary>
			QRContentParser.QRContent qrScanResult = null;
			/// <summary>
			/// Text in the form "type=id" that ShowDataFromWeb parses when a load is retried. It is
			/// written to the bundle only when it is not empty.
			/// </summary>
			string inputData = string.Empty;
			string searchText = null;
			IMenuItem searchMenuItem = null;
			PopupListView searchHintsView = null;
			SearchHint curSearchHints = null;
			string lastSearchQuery = string.Empty;

			/// <summary>
			/// Loading overlay. Its IsShow flag also works as a busy flag: while it is true, search
			/// input, ID selections and the product-screen menu button are ignored or limited.
			/// </summary>
			DownloadingViewManager loadViewManager = null;

			TopCategory curCategory = null;
			Channel curChannel = null;
			DataSource lastSelectedDS = null;
			ProcessFragment processFragment = null;
			Android.Content.Res.Orientation lastOrientation;

			/// <summary>
			/// Chooses what OrderedTopCategoryList loads: the current channel's active categories
			/// when true, and the entries for curCategory when false. Both ChangeCategory overloads
			/// set it.
			/// </summary>
			bool fromChannel = false;
			bool isUpdateError = false;

			/// <summary>
			/// Only OnResumeFragments sets this flag, and only for a fresh start or a search
			/// launch; while it is false, each resume starts Initialization again.
			/// </summary>
			bool isInited = false;
			bool start = true;
			/// <summary>
			/// True when OnCreate had to force portrait on a small screen. For that instance,
			/// intent handling in OnCreate and all the work in OnResumeFragments are skipped.
			/// </summary>
			bool extraStop = false;
			bool isBigScreen = false;
			bool isStartFromWeb = false;

            /// <summary>
            /// Cached, ordered list of top categories for the current update pass. It is reset to
            /// null when the pass ends so that the next pass queries again.
            /// </summary>
            CSList<TopCategory> orderedTopCategoryList = null;

            /// <summary>
            /// Ignored while the loading view is shown. The product is recorded in qrScanResult
            /// before it is opened, so OnClickRepeatLoad and the saved state can reopen it later.
            /// </summary>
            public void OnSelectProduct(int ProductID)
			{
				if (!loadViewManager.IsShow)
				{
                    qrScanResult = new QRContentParser.QRContent(QRContentParser.QRContent.ContentType.Product, ProductID);
					ShowQRProduct(ProductID);
				}
			}

			/// <summary>
			/// Same as OnSelectProduct, but for a data source ID: the ID is recorded as a
			/// DataSource scan result, then ShowQRDataSource opens it.
			/// </summary>
			public void OnSelectDataSource(int DataSourceID)
			{
				if (!loadViewManager.IsShow)
				{
					qrScanResult = new QRContentParser.QRContent(QRContentParser.QRContent.ContentType.DataSource, DataSourceID);
					ShowQRDataSource(DataSourceID);
				}
			}

			public void OnSelectAboutDeveloper()
			{
				OnSelectAboutDev();
			}

			public void OnSelectPageApp()
			{
				OnSelectedPageApp();
			}

			// обновились списки в источниках
			public void OnUpdatedSourcestData()
			{
				// While the retained process is still working, the refresh is left to
				// ProcessComplete. The activity attaches itself as listener if the process has
				// none (after OnDestroy a new instance must do this) and returns. The sources
				// fragment is refreshed directly only when no process is running. The check runs
				// under the same lock that ProcessComplete holds.
				if (processFragment != null)
				{
					lock (processFragment)
					{
						if (processFragment.IsWorking) 
						{
							if (!processFragment.IsHaveListener) processFragment.SetListener(ProcessComplete);
							return;
						}
					}
				}
				RunOnUiThread(delegate { 
					GetSourcesFragment().Update();
				});
				HideLoadingView();
			}

			// обновились данные в продуктах
			public void OnUpdatedProductData(ProductFragment fragment)
			{
				// Posting to the main looper keeps the product fragment setup and the loader
				// change on the UI thread, whatever thread reports the update.
				new Handler(MainLooper).Post(delegate {
					fragment.InitInternalProductsFragments();
					HideLoadingView();
				});
			}

			public void Error(string text)
			{
				// ShowToast goes through RunOnUiThread, so the message can be reported from any
				// thread before the loader is hidden.
				ShowToast(ToastLength.Short, text);
				HideLoadingView();
			}

			// не могут обнавиться или нет данных
			public void OnEmptyProducts() 
			{
				HideLoadingView();
			}

			// сигнал о смене страницы на вьюпейджере
			public void OnPageProductsChange(int position, View ignor)
			{
				// On any page after the first, the pager view is added to the sliding menu's
				// ignored views, so horizontal swipes move the pager instead of opening the menu.
				// On page 0 the view is removed and the whole ignored list is cleared. Example:
				// moving from page 0 to 1 to 2 adds the view once, because isIgnor is already true
				// when page 2 arrives.
				if (slidingMenu == null) return;
				if (position == 0)
				{
					if (isIgnor)
					{
						isIgnor = false;
						slidingMenu.RemoveIgnoredView(ignor);
						slidingMenu.ClearIgnoredViews();
					}
				}
				else if (!isIgnor)
				{
					slidingMenu.AddIgnoredView(ignor);
					isIgnor = true;
				}
			}

			public void OnSelectQRAction()
			{
				StartQRScanner();
			}

			public void OnSelectedChannel(Channel channel)
			{
				OnSelectChannel(channel);
			}

			public void OnSelectedCategory(TopCategory category)
			{
				OnSelectCategory(category);
			}

			public void OnEmptyList()
			{
				RunOnUiThread(delegate {
					// ShowErrorView changes view visibility, so it is run on the UI thread.
					ShowErrorView();
				});
			}

			public void OnSelectDataSource(DataSource item)
			{
				OnSelectedDataSource(item);
			}

			// сигнал о смене страницы на вьюпейджере
			public void OnPageHowtoChange(int position, View ignor)
			{
				// Handled the same way as OnPageProductsChange, and it shares the isIgnor flag
				// with it.
				if (slidingMenu == null) return;
				if (position == 0)
				{
					if (isIgnor)
					{
						isIgnor = false;
						slidingMenu.RemoveIgnoredView(ignor);
						slidingMenu.ClearIgnoredViews();
					}
				}
				else if (!isIgnor)
				{
					slidingMenu.AddIgnoredView(ignor);
					isIgnor = true;
				}
			}

			/// <summary>
			/// Loaded lazily on first read. With fromChannel set it takes the current channel's top
			/// categories filtered to Active = 1 and ordered by OrderNum; otherwise it lists top
			/// categories whose CategoryID equals curCategory's. The list needs curChannel or
			/// curCategory, whichever matches fromChannel, to be non-null.
			/// </summary>
			CSList<TopCategory> OrderedTopCategoryList
			{
				get
				{
					if (orderedTopCategoryList == null)
					{
						if (fromChannel)
						{
							orderedTopCategoryList = curChannel.TopCategories.FilteredBy("Active = 1").OrderedBy("OrderNum");
						}
						else
						{
							orderedTopCategoryList = TopCategory.List("CategoryID=@ID", "@ID", curCategory.CategoryID);
						}
					}
					return orderedTopCategoryList;
				}
                set
                {
                    orderedTopCategoryList = value;
                }
			}

            protected override void OnCreate(Bundle savedInstanceState)
			{
				// isBigScreen is read before SetScreenOrientation because that method chooses
				// between full-sensor and forced portrait from it.
				isBigScreen = Resources.GetBoolean(Resource.Boolean.isBigScreen);
							
				// Orientation is requested before base.OnCreate. Orientation is not listed in
				// ConfigurationChanges, so a small screen that starts in landscape is recreated in
				// portrait. extraStop makes the current instance stop after basic setup.
				extraStop = SetScreenOrientation();
				base.OnCreate(savedInstanceState);
				SetContentView(Resource.Layout.MainMenuLayout);

				ShowActionBar();
				lastOrientation = Resources.Configuration.Orientation;
                                    
                mActionBar.SetDisplayShowCustomEnabled(true);
                View topBarView = LayoutInflater.Inflate(Resource.Layout.ActionBarCustomLayout, null, false);

                View listBarOpen = topBarView.FindViewById(Resource.Id.actionBarMenuButton);
                if (listBarOpen != null)
                {
                    listBarOpen.Click += delegate
                    {
                        ToggleMenu();
                    };
                }
				
				// The custom action bar view fills the bar's height and wraps its width. Its menu
				// button toggles the sliding menu through ToggleMenu, which behaves differently on
				// the product screen.
				mActionBar.SetCustomView(topBarView, new Xamarin.ActionbarSherlockBinding.App.ActionBar.LayoutParams(new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.FillParent)));
				mActionBar.SetDisplayShowTitleEnabled(false);

				loadViewManager = new DownloadingViewManager(this);
				loadViewManager.SetAnimationDuration(200);
				// The loader is shown from the start and isInited is cleared, so OnResumeFragments
				// starts Initialization for this instance.
				loadViewManager.ShowLoadindView();
				isInited = false; 
				
				CreateSlideMenu();
				scanner = new MobileBarcodeScanner(this);
				// The early return skips intent extras, the retry button and hint observers for an
				// instance that is about to be replaced.
				if (extraStop) return;
				// пришли по интенту
				string request = Intent.GetStringExtra("QR Data");
				// The search extra is checked second, so it wins when an intent carries both a QR
				// extra and a search extra.
				if (request != null) {
					curActivityState = ActivityState.ShowQRData;
				}
				string searchRequest = Intent.GetStringExtra("Search text");
				if (searchRequest != null) {
					curActivityState = ActivityState.ShowSearch;
					searchText = searchRequest;
				}
				
                // An empty click handler still makes the error layout clickable, so taps on it are
                // consumed instead of reaching views behind it.
                FindViewById(Resource.Id.errorValues_layout).Click += delegate {
				};

				// кнопка повторной загрузки источников
                FindViewById<Button>(Resource.Id.errorValues_button).Click += OnClickRepeatLoad;

				// Clicks inside the hint popup arrive as notifications: one fills the query and
				// runs a search, the other opens the chosen product or source.
				NotificationCenterManager.Instance.AddObserver(OnSearchHintClick, OnClickSearchHintNotification.Name);
				NotificationCenterManager.Instance.AddObserver(OnShowHintClick, OnClickShowSearchHintNotification.Name);

				// The popup is created once and reused, and SendSearchHintsRequest shows it under
				// the search field again for a repeated phrase.
				searchHintsView = new PopupListView(this, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			}

			protected override void OnResumeFragments()
			{
				base.OnResumeFragments();
				if (IsFinishing) return;
				// This work is gated by extraStop. The retained ProcessFragment is looked up or
				// created under the tag "Sources" on each resume, so a process started by an
				// earlier instance is found again. The menu fragment is added only when the
				// fragment manager has none, and Initialization starts on a new thread only while
				// isInited is false.
				if (!extraStop)
				{
					// получаем или создаем фрагмент процесса в бекстеке
					processFragment = ProcessFragment.FindOrCreateRetainFragment(SupportFragmentManager, "Sources");

					try{
						if (!CheckExistFragment(MenuFragment.TAG))
						{
							MenuFragment fragment = GetMenuFragment();
							SupportFragmentManager.BeginTransaction().Replace(Resource.Id.menuFragmentContainer, fragment, MenuFragment.TAG).CommitAllowingStateLoss();
						}
					}
					catch (Exception){}

					if (!isInited)
					{
						// грузим данные
						new Thread(Initialization).Start();
						// если данных не надо загружать
						if ((curActivityState == ActivityState.FirstStart && previousActivityState == ActivityState.FirstStart) || curActivityState == ActivityState.ShowSearch)
						{
							// Only a fresh start or a search launch marks initialization as done
							// here. A restored screen state leaves isInited false, so a later
							// resume runs Initialization again.
							isInited = true;
						}
					}			
				}	
			}

			protected override void OnRestoreInstanceState(Bundle savedInstanceState)
			{
				// Fields are rebuilt from the bundle keys that OnSaveInstanceState writes. IDs are
				// re-read from storage through ReadSafe, and -1 means the key was never written.
				base.OnRestoreInstanceState(savedInstanceState);
				if (savedInstanceState != null)
				{					
					inputData = savedInstanceState.GetString(BundleInputData, string.Empty);

					int id = savedInstanceState.GetInt(BundleCategory, -1);
					if (id != -1)
					{
						curCategory = TopCategory.ReadSafe(id);
					}
					id = savedInstanceState.GetInt(BundleChannel, -1);
					if (id != -1)
					{
						curChannel = Channel.ReadSafe(id);
					}
					// States are stored as ints and cast back, and both default to FirstStart when
					// the key is missing.
					int newActivityState = savedInstanceState.GetInt(BundleState, (int)ActivityState.FirstStart);
					int newPreviousState = savedInstanceState.GetInt(BundlePreviousState, (int)ActivityState.FirstStart);
					id = savedInstanceState.GetInt(BundleSource, -1);
					if (id != -1) {
						lastSelectedDS = DataSource.ReadSafe(id);
					}
					previousActivityState = (ActivityState)newPreviousState;
					curActivityState = (ActivityState)newActivityState;

					// On the product screen the menu icon is switched to image level 1. The info
					// item is shown only if the options menu already exists; otherwise
					// OnCreateOptionsMenu shows it itself, but only on small screens.
					if (curActivityState == ActivityState.ShowProducts)
					{
						ImageView menuIcon = FindViewById<ImageView>(Resource.Id.actionBarMenuIcon);
						if (menuIcon != null) menuIcon.SetImageLevel(1);

						if (menu != null) 
						{
					        menu.FindItem(Resource.Id.menu_inform).SetShowAsAction((int)Android.Views.ShowAsAction.Always);
					        menu.FindItem(Resource.Id.menu_inform).SetVisible(true);
						}


						if (lastSelectedDS != null) {
							FindViewById<TextView>(Resource.Id.actionBarTitleBig).Text = lastSelectedDS.Name;
						}
					}
					else if (curActivityState == ActivityState.ShowSources || curActivityState == ActivityState.FirstStart)
					{
						// The title comes from the current channel, or else from the channel of
						// the current category. With neither, it is cleared to empty.
						string channelName = string.Empty;
						if (curChannel != null)
						{
							channelName = curChannel.Name;
						}
						else if (curCategory != null)
						{
							channelName = curCategory.Channel.Name;
						}
						FindViewById<TextView>(Resource.Id.actionBarTitleBig).Text = channelName;
					}
					if (curActivityState == ActivityState.ShowAboutDev)
					{
						FindViewById<TextView>(Resource.Id.actionBarTitleBig).Text = GetString(Resource.String.text_actionbar_title_about);
					}

					// A scan result is rebuilt only when its ID was saved. Its type is read as an
					// int and cast to ContentType, and it defaults to 0 when the key is missing.
					int scanID = savedInstanceState.GetInt(BundleQRResultID, -1);
					if (scanID != -1) {
						qrScanResult = new QRContentParser.QRContent((QRContentParser.QRContent.ContentType)savedInstanceState.GetInt(BundleQRResultType), scanID);
					}								
					// An expanded search field is reopened later: isIconField=false and searchText
					// make OnCreateOptionsMenu expand the view and put the query back.
					if (savedInstanceState.GetBoolean(BundleOpenedSearch, false)) {

						isIconField = false;
						searchText = savedInstanceState.GetString(BundleSeachText, "");
					}
				}
            }
                         
			private bool SetScreenOrientation()
			{
				// Returns true only on a small screen that is not in portrait. Both small-screen
				// paths request Portrait, and large screens follow the sensor in every
				// orientation.
				if (isBigScreen)
				{               
	                RequestedOrientation = ScreenOrientation.FullSensor;
				}
				else
				{
					if (Resources.Configuration.Orientation != Android.Content.Res.Orientation.Portrait)
					{
						RequestedOrientation = ScreenOrientation.Portrait;
						return true;
					}
					RequestedOrientation = ScreenOrientation.Portrait;
				}
				return false;
			}

			// сохраняем состояние активити
			protected override void OnSaveInstanceState(Bundle outState)
			{
				// Only values that exist are written, so the reader's -1 defaults mark missing
				// items. The search state is saved only when the search view is expanded, together
				// with its current query.
				if (outState != null)
				{
					outState.PutInt(BundleState, (int)curActivityState);
					outState.PutInt(BundlePreviousState, (int)previousActivityState);
					if (qrScanResult != null) {
						outState.PutInt(BundleQRResultID, qrScanResult.ID);
						outState.PutInt(BundleQRResultType, (int)qrScanResult.Type);
					}
					if (curCategory != null) {
						outState.PutInt(BundleCategory, curCategory.CategoryID);
					}
					if (curChannel != null) {
						outState.PutInt(BundleChannel, curChannel.ChannelID);
					}
					if (lastSelectedDS != null) {
						outState.PutInt(BundleSource, lastSelectedDS.DataSourceID);
					}	
					if (searchMenuItem != null)
					{
						SearchView searchView = (SearchView)searchMenuItem.ActionView;
						if (!searchView.Iconified) 
						{
							outState.PutBoolean(BundleOpenedSearch, true);
							outState.PutString(BundleSeachText, searchView.Query);
						}
					}
					if (inputData != null && inputData != string.Empty) outState.PutString(BundleInputData, inputData);
				}
				// On a large screen, a sources fragment shown while a process is still running is
				// removed before the state is saved. The later ProcessComplete call then reaches
				// ShowSources, which creates the fragment again when none exists.
				if (isBigScreen && processFragment != null)
				{
					lock (processFragment) 
					{
						if (processFragment.IsWorking && curActivityState == ActivityState.ShowSources && CheckExistFragment(DataSourcesFragment.TAG)) 
						{
							SupportFragmentManager.BeginTransaction().Remove(GetSourcesFragment()).CommitAllowingStateLoss();
						}
					}
				}
				base.OnSaveInstanceState(outState);
			}

			protected override void OnDestroy()
			{
				// The hint popup is dismissed before destruction. A running process is told to
				// wait for a new listener, which the next instance attaches in
				// OnUpdatedSourcestData.
				if (searchHintsView != null && searchHintsView.IsShowing) searchHintsView.Dismiss();
				if (processFragment != null && processFragment.IsWorking) 
				{
					processFragment.SetWaitForNewListener();
				}
				base.OnDestroy();
			}
						
			private void CreateSlideMenu()
			{
				// создаем слайдер  
				slidingMenu = SlidingMenu;
				// The offset given to BehindOffset is computed per device. Large screens use a
				// share of the display width, for example 1280 px landscape × 0.75 = 960 and 800
				// px portrait × 0.6 = 480. Small screens convert the menuWidth integer resource
				// from dp to pixels.
				int bOffset = 0;
				if (isBigScreen)
				{
					if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape)
					{
						bOffset = (int)(Resources.DisplayMetrics.WidthPixels * 0.75);
					}
					else
					{
						bOffset = (int)(Resources.DisplayMetrics.WidthPixels * 0.6);
					}
				}
				else
				{
					bOffset = Converter.ConvertDpToPixel(Resources.GetInteger(Resource.Integer.menuWidth));
				}
				if (FindViewById(Resource.Id.menuFragmentContainer) == null)
				{
					SetBehindContentView(Resource.Layout.Menu);
					slidingMenu.BehindOffset = bOffset;
				}
				else
				{
					SetBehindContentView(Resource.Layout.Menu);
					slidingMenu.BehindOffset = bOffset;
				}
					
               	// menuLayoutHeader can only be found after SetBehindContentView has inflated the
               	// menu layout, so this line must stay below those calls.
               	FindViewById(Resource.Id.menuLayoutHeader).LayoutParameters.Height = Resources.GetDimensionPixelSize(Resource.Dimension.menuLayoutHeaderHeight);

				// Sliding works across the whole screen and moves the action bar too. A
				// BehindScrollScale of 0 keeps the menu still while the content slides over it.
				slidingMenu.SlidingEnabled = true;
				slidingMenu.TouchModeAbove = SlidingMenu.TouchmodeFullscreen;
				SetSlidingActionBarEnabled(true);
				slidingMenu.BehindScrollScale = 0;
				slidingMenu.SetBackgroundColor(Resources.GetColor(Android.Resource.Color.Black));
			}    

		#region ARPart

			public override void Finish()
			{
				// QCAR is de-initialized after either form of finishing, and only after the base
				// call.
				base.Finish();
				ARActivity.DeinitQCAR();
			}

			public override void FinishActivity(int requestCode)
			{
				base.FinishActivity(requestCode);
				ARActivity.DeinitQCAR();
			}

		#endregion

		#region ActionBarPart

			// создаем меню в боксе
			public override bool OnCreateOptionsMenu(IMenu menu)
			{
				// The menu reference is kept so that OnClose, OnClick and restore can change item
				// visibility later. The info item starts hidden and is shown only on the product
				// screen of a small screen.
				this.menu = menu;
		        var inflater = this.SupportMenuInflater; 
		        inflater.Inflate(Resource.Menu.Inform, menu);
		
		        menu.FindItem(Resource.Id.menu_inform).SetShowAsAction((int)Android.Views.ShowAsAction.Never);
		        menu.FindItem(Resource.Id.menu_inform).SetVisible(false);

				// The SearchView is built with the action bar's themed context and attached as the
				// action view of menu_search. Registering this activity as its search-click
				// listener routes expanding it to OnClick.
				SearchView searchView = new SearchView(SupportActionBar.ThemedContext);
				searchView.QueryHint = GetString(Resource.String.text_search_hint);
				searchMenuItem = menu.FindItem(Resource.Id.menu_search).SetActionView(searchView);
				searchView.SetOnSearchClickListener(this);
				// Restores an expanded field and its text saved by OnSaveInstanceState, or the
				// text from a "Search text" intent.
				if (!isIconField) searchView.Iconified = false;
				if (searchText != null && searchText != string.Empty) searchView.SetQuery(searchText, false);

				// Taps on the inner text field go to OnClickedSearchView, so hints can reappear
				// when a filled field is tapped again.
				AutoCompleteTextView textField = ((View)searchView).FindViewById<AutoCompleteTextView>(Resource.Id.abs__search_src_text);
				textField.Click += OnClickedSearchView;

				searchView.QueryTextChange += OnSearchQueryChange;
				searchView.QueryTextSubmit += OnSearchQuerySubmit;
				searchView.SetOnCloseListener(this);

				if (curActivityState != ActivityState.ShowSearch)
				{
					if (curActivityState == ActivityState.ShowProducts && !isBigScreen)
					{
						menu.FindItem(Resource.Id.menu_inform).SetShowAsAction((int)Android.Views.ShowAsAction.Always);
						menu.FindItem(Resource.Id.menu_inform).SetVisible(true);
					}
				}
				return true;
			}

			public override bool OnOptionsItemSelected(IMenuItem item)
			{
				// The QR item starts the scanner and the info item opens DataSourceInfoActivity
				// for the last selected source. Any other item is passed to the base class.
				if (item.ItemId == Resource.Id.menu_qr)
				{
					StartQRScanner();
					return true;
				}
				if (item.ItemId == Resource.Id.menu_inform)
				{
					StartInformActivity();
					return true;
				}
				return base.OnOptionsItemSelected(item);
			}

			public bool OnClose()
			{
				// Closing search while the search screen is active returns to the previous screen.
				// The QR item is always shown again, and the info item too when on the product
				// screen of a small screen. Returning false lets the SearchView finish its own
				// close behaviour.
				if (curActivityState == ActivityState.ShowSearch) {
					ShowPreviousFragment();
				}
				// дополнительно отображаем элементы в боксе
				if (menu != null)
				{
					menu.FindItem(Resource.Id.menu_qr).SetShowAsAction((int)Android.Views.ShowAsAction.Always);
					menu.FindItem(Resource.Id.menu_qr).SetVisible(true);
				
					if (!isBigScreen && curActivityState == ActivityState.ShowProducts)
					{
						menu.FindItem(Resource.Id.menu_inform).SetShowAsAction((int)Android.Views.ShowAsAction.Always);
						menu.FindItem(Resource.Id.menu_inform).SetVisible(true);
					}
				}
				return false;
			}

			public void OnClick(View v)
			{
				// Called when the search field expands, and it undoes what OnClose shows. It hides
				// the QR item, and also the info item on the product screen of a small screen, to
				// make room for the field.
				menu.FindItem(Resource.Id.menu_qr).SetShowAsAction((int)Android.Views.ShowAsAction.Never);
				menu.FindItem(Resource.Id.menu_qr).SetVisible(false);
				
				if (!isBigScreen && curActivityState == ActivityState.ShowProducts)
				{
					menu.FindItem(Resource.Id.menu_inform).SetShowAsAction((int)Android.Views.ShowAsAction.Never);
					menu.FindItem(Resource.Id.menu_inform).SetVisible(false);
				}
			}

			// обработчик при щелчке по строке в поиске
			void OnClickedSearchView(object sender, EventArgs e)
			{
				// раскрываем доп. список если есть около панели поиска
				SearchView searchView = (SearchView)searchMenuItem.ActionView;
				// Hints reopen only when the field has focus, the popup is closed, the query has
				// at least 2 characters and the screen is neither products nor search.
				if (searchView.HasFocus && !searchHintsView.IsShowing && searchView.Query.Length > 1)
				{
					switch (curActivityState)
					{
					case ActivityState.ShowProducts:
						break;
					case ActivityState.ShowSearch:
						// ничего не показываем
						break;
					default:
						SendSearchHintsRequest(searchView.Query);
						break;
					}
				}
			}

			// пользователь ввел текст в StringSearch
			void OnSearchQueryChange(object sender, SearchView.QueryTextChangeEventArgs e)
			{
				// Ignored while loading. On the product screen each change filters the product
				// list; on the search screen it re-runs the search from 2 characters; on any other
				// screen it requests hints from 2 characters.
				if (loadViewManager.IsShow) return;
				switch (curActivityState) {
				case ActivityState.ShowProducts:
					GetProductFragment().FilterData(e.P0);
					break;
				case ActivityState.ShowSearch:
					// отображается только когда есть что показать, т.е. от 2 букв
					if (e.P0.Length > 1) ShowSearchData(e.P0, string.Empty);
					break;
				default:
					if (e.P0.Length > 1)
					{
						SendSearchHintsRequest(e.P0);
					}
					break;
				}
				// Below 2 characters any open hint popup is closed, for example after deleting
				// down to one letter.
				if (e.P0.Length < 2 && searchHintsView.IsShowing) searchHintsView.Dismiss();
			}

			// пользователь закончил вводить или нажал энтер
			void OnSearchQuerySubmit(object sender, SearchView.QueryTextSubmitEventArgs e)
			{
				// Submitting is ignored while loading; otherwise the query is searched with no
				// type, which ShowSearchData maps to ShowCurrent.
				if (loadViewManager.IsShow) return;
				PrepareShowSearchFragment(e.P0, string.Empty);
			}

			// подготавливает и показывает фрагмент поиска
			void PrepareShowSearchFragment(string request, string type)
			{
				// Shows the content area without the loader, then hides the keyboard and closes
				// the hint popup before switching screens. On the product screen nothing more
				// happens, because typing there already filters the list.
				ShowContentSafe(false);
				if (searchMenuItem != null) 
				{
					Android.Views.InputMethods.InputMethodManager imm = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
					imm.HideSoftInputFromWindow(searchMenuItem.ActionView.WindowToken, 0);
					if (searchHintsView.IsShowing) searchHintsView.Dismiss();
				}
				// прячем текущий фрагмент и показавыем фрагмент поиска
				
				switch (curActivityState)
				{
				case ActivityState.ShowProducts:
					break;
				default:
					ShowSearchData(request, type);
					break;
				}
			}

			// отправляет запрос на подсказки поиска
			void SendSearchHintsRequest(string searchString)
			{
				// A hint set that was already found for the same phrase is shown again without a
				// new request. Otherwise a new SearchHint replaces the current one, and its
				// SearchCompleted event goes to OnReceivedSearchHints.
				if (curSearchHints != null && curSearchHints.SearchPhrase == searchString && curSearchHints.State == SearchState.Found)
				{
					searchHintsView.ShowAsDropDown(searchMenuItem.ActionView);
				}
				else
				{
					curSearchHints = new SearchHint(searchString);
					curSearchHints.SearchCompleted += OnReceivedSearchHints;
					curSearchHints.SearchAsync();
				}
			}

			/// <summary>
			/// The query-change handler is detached while the hint text is put into the field, so
			/// setting it does not also start hints or a second search, and it is attached again
			/// afterwards.
			/// </summary>
			public void OnSearchHintClick(Notification notification)
			{
				OnClickSearchHintNotification cNotif = (OnClickSearchHintNotification)notification.Message;
				SearchView searchView = (SearchView)searchMenuItem.ActionView;
				searchView.QueryTextChange -= OnSearchQueryChange;
				searchView.SetQuery(cNotif.HintText, false);
				PrepareShowSearchFragment(cNotif.HintText, cNotif.Type);
				searchView.QueryTextChange += OnSearchQueryChange;
			}

			public void OnShowHintClick(Notification notification)
			{
				// Closes the popup and keyboard, then opens the chosen item by type. Anything
				// other than Product is treated as a data source. The item is recorded in
				// qrScanResult afterwards for retry and restore.
				OnClickShowSearchHintNotification cNotif = (OnClickShowSearchHintNotification)notification.Message;
				searchHintsView.Dismiss();
				Android.Views.InputMethods.InputMethodManager imm = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
				imm.HideSoftInputFromWindow(searchMenuItem.ActionView.WindowToken, 0);
				if (cNotif.Type == OnClickShowSearchHintNotification.ItemType.Product)
				{
					ShowQRProduct(cNotif.ItemID);
					qrScanResult = new QRContentParser.QRContent(QRContentParser.QRContent.ContentType.Product, cNotif.ItemID);
				}
				else
				{
					ShowQRDataSource(cNotif.ItemID); 
					qrScanResult = new QRContentParser.QRContent(QRContentParser.QRContent.ContentType.DataSource, cNotif.ItemID);
				}
			}

            /// <summary>
            /// Both overloads post to the UI thread, so worker threads such as the update tasks can
            /// call them.
            /// </summary>
            private void ShowToast(ToastLength length, int resID)
            {
                RunOnUiThread(delegate
                {
                    Toast.MakeText(this, resID, length).Show();
                });
            }

			private void ShowToast(ToastLength length, string text)
			{
				RunOnUiThread(delegate {
					Toast.MakeText(this, text, length).Show();
				});
			}
			
			private MenuFragment GetMenuFragment()
			{
				// A fragment already in the manager is reused, otherwise a new one is created with
				// RetainInstance set. Either way it is marked as blocked when the loader is
				// showing, so menu selections wait until loading ends.
				MenuFragment returnee = (MenuFragment)SupportFragmentManager.FindFragmentByTag(MenuFragment.TAG); 
				if (returnee == null) 
				{
					returnee = new MenuFragment(this);
					returnee.RetainInstance = true;
				}
				// выставляем блокирующий флаг
				if (loadViewManager.IsShow) returnee.IsBlockSelect = true;
				return returnee;
			} 
			
			private DataSourcesFragment GetSourcesFragment()
			{
				// These getters return the fragment registered under the type's TAG, or a new
				// unattached instance. Callers check CheckExistFragment to learn whether a
				// transaction is still needed.
				DataSourcesFragment returnee = (DataSourcesFragment)SupportFragmentManager.FindFragmentByTag(DataSourcesFragment.TAG); 
				if (returnee == null) 
				{
					returnee = new DataSourcesFragment(this);
				}
				return returnee;
			}

			private DeveloperFragment GetDevelopFragment()
			{
				DeveloperFragment returnee = (DeveloperFragment)SupportFragmentManager.FindFragmentByTag(DeveloperFragment.TAG); 
				if (returnee == null) 
				{
					returnee = new DeveloperFragment();
				}
				return returnee;
			}

			private ProductFragment GetProductFragment()
			{
				ProductFragment returnee = (ProductFragment)SupportFragmentManager.FindFragmentByTag(ProductFragment.TAG); 
				if (returnee == null) 
				{
					returnee = new ProductFragment(this);
				}
				return returnee;
			}

			private SearchFragment GetSearchFragment()
			{
				SearchFragment returnee = (SearchFragment)SupportFragmentManager.FindFragmentByTag(SearchFragment.TAG); 
				if (returnee == null) 
				{
					returnee = new SearchFragment();
				}
				return returnee;
			}
		#endregion
		
		#region WorkInBackground

			// обновляет все источники в текущем пуле
			void UpdateDataSourceList()
			{
				// Goes through the top categories one per call and recurses until the last index
				// is done. Example with 3 categories: the index goes -1→0→1→2, and at 2 (Count-1)
				// the else branch ends the pass. Only categories whose IsUpdateRequired is true
				// are downloaded.
				CSList<TopCategory> topCategories = OrderedTopCategoryList;
				// если еще не вышли за предельный список
				if (curPosUpdatingTopCat < topCategories.Count - 1) 
				{
					curPosUpdatingTopCat++;
					TopCategory topCat = topCategories[curPosUpdatingTopCat];
					// выполняем апдейт источников
					bool needUpdate = DataSourcesUpdater.IsUpdateRequired(topCat);
					if (needUpdate)
					{
						DataSourcesUpdater updater = new DataSourcesUpdater(topCat);
						UpdatersResult result = updater.Update();
						// Any result other than COMPLETE counts as a failure here, so the
						// whole pass ends with a single toast instead of one per category.
						if (result != UpdatersResult.COMPLETE) 
						{
							isUpdateError = true;
						}
					}
					// по идее не дергаем поток напрасно
					// в потоке апдейта дергается перерисовка в текущий фрагмент
					UpdateDataSourceList();
				}
				else
				{
					// Ending a pass resets the index and clears the cached list, so the next pass
					// starts at 0 with a fresh query. At most one error toast is shown.
					curPosUpdatingTopCat = -1;
					topCategories = null;
					OrderedTopCategoryList = null;
					if (isUpdateError) ShowToast(ToastLength.Short, Resource.String.text_update_error_source);
					isUpdateError = false;
				}
			}		

			// обновляет заданный источник
			void UpdateDataSource(DataSource source)
			{
				// Categories and products are each updated only when required, and a skipped
				// update counts as COMPLETE.
				UpdatersResult productsResult = UpdatersResult.COMPLETE;
				// апдейт категорий
				UpdatersResult categResult = UpdatersResult.COMPLETE;
				if (DSCategoriesUpdater.IsUpdateRequired(source)) 
				{
					var updater = new DSCategoriesUpdater(source); 
					categResult = updater.Update();
				}
				// апдейт продуктов
				if (ProductsUpdater.IsUpdateRequired(source)) 
				{
					var updater = new ProductsUpdater(source);
					productsResult = updater.Update();
				}
				// определяем вывод сообщения об ошибке загрузки нового источника
				string newUpdateMessage = string.Empty;
				// Picks one message: both failed → allDataError, only categories failed →
				// dataError, only products failed → prodError. With both COMPLETE the message
				// stays empty and no toast is shown.
				if (categResult != UpdatersResult.COMPLETE) 
				{
					if (productsResult != UpdatersResult.COMPLETE) 
					{
						newUpdateMessage = Resources.GetString(Resource.String.text_update_allDataError_source);
					}
					else 
					{
						newUpdateMessage = Resources.GetString(Resource.String.text_update_dataError_source);
					}
				}
				else if (productsResult != UpdatersResult.COMPLETE) 
				{
					newUpdateMessage = Resources.GetString(Resource.String.text_update_prodError_source);
				}
				if (newUpdateMessage != string.Empty) 
				{
					ShowToast(ToastLength.Long, newUpdateMessage);
				}
			}

			// вызывается после обработки фоновой процедуры фрагментом процесса
			public void ProcessComplete(object sender, ProcessFragment.ProcessEventArgs args)
			{
				// Runs when a process handed over with SetToControl finishes. Its ProcessID is the
				// ActivityState code given at hand-over, and args.param carries the source,
				// product ID or source ID. It locks processFragment like OnUpdatedSourcestData.
				lock (processFragment)
				{
					switch ((ActivityState)args.ProcessID) {
					case ActivityState.FirstStart:
						ShowSources();
						break;
					case ActivityState.ShowSources:
						ShowSources();
						break;
					case ActivityState.ShowProducts:
						// A source with zero products after its update gives a toast and goes back
						// to the source list instead of an empty product screen.
						DataSource source = (DataSource)args.param;
						// проверяем, есть ли продукты в полученном источнике
						bool isEmpty = false;
						if (source.GetAllProducts().Count == 0)
						{
							isEmpty = true;
						}
						if (isEmpty)
						{
							ShowToast(ToastLength.Short, Resource.String.text_update_error_product);
							ShowSources();
						}
						else
						{
							ShowProducts(source);
						}
						break;
					case ActivityState.DownloadingProduct:
						// The downloaded item is read again from storage. If it is still missing
						// the error view appears, and its retry goes through OnClickRepeatLoad.
						// Otherwise the matching Show method opens it.
						int productID = (int)args.param;
						Product product = Product.ReadSafe(productID);
						if (product == null)
						{
							RunOnUiThread(delegate {
								ShowErrorView();
							});
						}
						else
						{
							ShowQRProduct(productID);
						}
						break;
					case ActivityState.DownloadingSource:
						int sourceID = (int)args.param;
						DataSource dataSource = DataSource.ReadSafe(sourceID);
						if (dataSource != null)
						{
							ShowQRDataSource(sourceID);
						}
						else
						{
							RunOnUiThread(delegate {
								ShowErrorView();
							});
						}
						break;
					}
				}
			}
		#endregion

		#region Actions

			// меняем список в текущем источнике данных
			void ChangeDataFromDSFragment()
			{
				// The channel wins over the category when both are set, which matches the ID
				// choice in ShowSources.
				DataSourcesFragment fragment = GetSourcesFragment();
				if (fragment != null)
				{
					if (curChannel != null) 
					{
						fragment.ChangeCategory(curChannel);
					} 
					else 
					{
						fragment.ChangeCategory(curCategory);
					}
				}
			}

			// обрабатывает выбор категории
			void OnSelectCategory(TopCategory category)
			{
                // если это одна и та же категория, просто закрываем
				if (category == curCategory && curActivityState == ActivityState.ShowSources) {
					// Choosing the category already on screen only closes the menu and hides the
					// loader. Otherwise the loader is shown first, then a worker thread waits 350
					// ms on large screens or 450 ms on others before ChangeCategory.
					ShowContentSafe(false);
				}
				else
				{
                    var sleep = 0; 
                    
                    ShowContentSafe(true);

					if (isBigScreen)
						sleep = 350;
					else
						sleep = 450;

					new Thread(delegate() {
						Thread.Sleep(sleep);
						ChangeCategory(category);
					}).Start();
				}
			}

			// обрабатывает выбор группы каналов
			void OnSelectChannel(Channel channel)
			{
				// если это одна и та же категория, просто закрываем
				if (channel == curChannel && curActivityState == ActivityState.ShowSources) {
					// Same as OnSelectCategory for channels, with a 500 ms wait on small screens.
					ShowContentSafe(false);
				}
				else
				{
					var sleep = 0;
					ShowContentSafe(true);
					if (isBigScreen)
						sleep = 350;
					else
						sleep = 500;
					new Thread(delegate() {
						Thread.Sleep(sleep);
						ChangeCategory(channel);
					}).Start();
				}
			}
			
			// обрабатывает выбор раздела о котроруме и о приложении
			void OnSelectAboutDev()
			{
				// Choosing the about page while it is shown just closes the menu. Otherwise the
				// loader text is hidden and the page opens from a worker thread after 350 or 500
				// ms.
				if (curActivityState != ActivityState.ShowAboutDev) 
				{
					loadViewManager.HideText();
					ShowContentSafe(true);
					new Thread(delegate() {
						if (isBigScreen)
						{
							Thread.Sleep(350);
						}
						else
						{
							Thread.Sleep(500);
						}
						ShowAboutDeveloper();
					}).Start();
				}
				else 
				{
					ShowContentSafe(false);
				}
			}

			// обрабатывает выбор страницы приложения в маркете
			void OnSelectedPageApp()
			{
				// Opens the store URL from resources through a chooser, so the user picks the app
				// that handles it.
				Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(GetString(Resource.String.text_googlePlayUrl)));
				StartActivity(Intent.CreateChooser(intent, Resources.GetString(Resource.String.text_openLinkWith)));
			}

			// пользователь выбрал источник данных для вывода
			public void OnSelectedDataSource(DataSource source)
			{
				// The loader is shown on the UI thread, then a worker thread hands
				// UpdateDataSource to the process fragment with code ShowProducts and the source
				// as param. ProcessComplete then shows the products or, for an empty source,
				// returns to the list.
				ShowContentSafe(true);

				// сразу делаем обновление в фоне загружаемого источника
				new Thread(delegate() {
                    
					Action mytask = () => { 
                        UpdateDataSource(source); };
					// отдаем работу через фрагмент, обновляем список источников
					
					processFragment.SetToControl(mytask, (int)ActivityState.ShowProducts, source, this.ProcessComplete);					
				}
				).Start();
			}

			// выбираем новую категорию для выбора
			public bool ChangeCategory(TopCategory newCategory)
			{
				// закрываем поле поиска если есть
				CloseSearchView();
				// A null category with a current channel reloads that channel (fromChannel=true).
				// A null category with no channel falls through to the channel overload, which
				// picks the first active channel. A non-null category becomes current and clears
				// the channel.
				fromChannel = false;
				if (newCategory == null)
				{
					if (curChannel == null) {
						return ChangeCategory((Channel)null);
					}
					fromChannel = true;
				}
				else 
				{
					curCategory = newCategory;
				}
				if (!fromChannel) curChannel = null;
				
				// UpdateDataSourceList uses OrderedTopCategoryList, which reads fromChannel,
				// curChannel and curCategory, so these fields must be set before the task is
				// handed over.
				Action mytask = () => { UpdateDataSourceList(); };
				// отдаем работу через фрагмент, обновляем список источников
				processFragment.SetToControl(mytask, (int)ActivityState.ShowSources, null, this.ProcessComplete);
				
				return true;
			}

			// выбираем новый канал для выбора
			public bool ChangeCategory(Channel newChannel)
			{
				// закрываем поле поиска если есть
				CloseSearchView();
				// A null channel means the first channel with Active = 1. The method returns false
				// without starting a process when no channel is active.
				fromChannel = true;
				if (newChannel == null)
				{
                    curChannel = Channel.ReadFirst("Active = 1");
					if (curChannel == null) {
						// активных каналов нет
						return false;
					}
				}
				else
				{
					curChannel = newChannel;
				}
                // The name is copied before posting, and the title is set on the main looper
                // because this method runs on worker threads.
                var channelName = curChannel.Name;
                new Handler(MainLooper).Post(delegate
                {
                    TextView actionBarText = FindViewById<TextView>(Resource.Id.actionBarTitleBig);
                    actionBarText.Text = channelName;
                });
				curCategory = null;

				Action mytask = () => { UpdateDataSourceList(); };
				// отдаем работу через фрагмент, обновляем список источников
				processFragment.SetToControl(mytask, (int)ActivityState.ShowSources, null,  this.ProcessComplete);

				return true;
			}

			// энкапсуляция скрытия и показа контента
			void ShowContentSafe(bool withLoad)
			{
				ShowContentSafe(withLoad, string.Empty);
			}

			/// <summary>
			/// withLoad=true hides the error view and shows the loader with optional text, blocking
			/// menu selection. false hides the loader and unblocks the menu. Either way an open
			/// sliding menu is closed, so both paths show the content.
			/// </summary>
			void ShowContent(bool withLoad, string loadingText)
			{
				// если нужно, показываем загрузочный луп
				if (withLoad)
				{
					// прячем текст ошибки если был
					HideErrorView();
					// загрузка данных
					if (!loadViewManager.IsShow)
					{
						if (loadingText != string.Empty) 
						{
							loadViewManager.SetDescText(loadingText);
						}
						loadViewManager.ShowLoadindView();
						GetMenuFragment().IsBlockSelect = true;
					}
				}
				else if (loadViewManager.IsShow)
				{
					// прячем луп
					loadViewManager.HideLoadingView();
					GetMenuFragment().IsBlockSelect = false;
				}
				
				// открываем контент
				if (slidingMenu.IsMenuShowing)
				{
					slidingMenu.ShowContent();
				}
			}
			
			// энкапсуляция скрытия и показа контента
			void HideLoadingView()
			{
				// Hiding the loader also unblocks the menu and closes the sliding menu.
				ShowContentSafe(false);
			}
			
			// открываем/закрываем слайдер
			void ToggleMenu()
			{
				// On most screens the button only toggles the menu. On the product screen it acts
				// like Back: while loading it only toggles the menu, an open menu is closed, and
				// otherwise the loader appears and the previous screen is shown after 70 ms on a
				// worker thread.
				switch (curActivityState) {
				case ActivityState.FirstStart:
					slidingMenu.Toggle();
					break;
				case ActivityState.ShowSources:
					slidingMenu.Toggle();
					break;
				case ActivityState.ShowAboutDev:
					slidingMenu.Toggle();
					break;
				case ActivityState.ShowSearch:
					slidingMenu.Toggle();
					break;
				case ActivityState.ShowQRData:
					// в QRData могут догружаться данные, нельзя возвращаться
					slidingMenu.Toggle();
					break;
				case ActivityState.ShowProducts:
					// если идет загрузка, не даем закрыть слайдер
					if (loadViewManager.IsShow)
					{
						slidingMenu.Toggle();
						return;
					}
					loadViewManager.HideText();
					if (slidingMenu.IsMenuShowing)
					{
						slidingMenu.ShowContent();
					}
					else
					{
						ShowContentSafe(true);
                        new Thread(delegate() {
							Thread.Sleep(70);
							ShowPreviousFragment();
                        }).Start();
					}
					break;
				}
			}

			/// <summary>
			/// Callable from any thread, since ShowToast posts to the UI thread.
			/// </summary>
			public void AnnounceEmptyList()
			{
				ShowToast(ToastLength.Short, Resource.String.text_empty_list);
			}

			// проверяет наличие фрагмента в активити
			bool CheckExistFragment(string tag)
			{
				// Checks only whether a fragment with this tag is registered, not whether it is
				// visible.
				return (SupportFragmentManager.FindFragmentByTag(tag) != null);
			}
			
			// показывает или заменяет источники данных
			void ShowSources()
			{
				// Если фрагмента в активити не существует
				if (!CheckExistFragment(DataSourcesFragment.TAG))
				{
					// создаем фрагмент и запускаем трансакцию
					DataSourcesFragment fragment = GetSourcesFragment();
					// The new fragment gets the channel ID, or else the category ID, so one of
					// curChannel or curCategory must be set. When the fragment already exists, its
					// list is switched through ChangeDataFromDSFragment instead.
					fragment.Arguments = new Bundle();
					if (curChannel != null)
					{
						fragment.Arguments.PutInt(DataSourcesFragment.ChannelData, curChannel.ChannelID);
					}
					else 
					{
						fragment.Arguments.PutInt(DataSourcesFragment.CategoryData, curCategory.CategoryID);
					}
					if (curActivityState != ActivityState.ShowSources)
					{
						ChangeState(ActivityState.ShowSources);
					}
					// The replace is posted to the main looper because ShowSources runs on worker
					// threads. It is skipped when finishing and committed allowing state loss,
					// because it can run after state has been saved.
					new Handler(MainLooper).Post(delegate {
						try{
							if (!IsFinishing)
							{
		                    	SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_container, fragment, DataSourcesFragment.TAG).CommitAllowingStateLoss();
							}
						}
						catch (Exception){}
					});
				}
				else
				{
					// заменяем список	
					ChangeDataFromDSFragment();
				}
			}

			// показывается по свайпу, обновляет список источников по выбранному каналу
			void ShowSourcesFromCurrentCategory()
			{
				// The loader is shown, then the channel is refreshed before the category; with
				// neither set, the first active channel is used.
				ShowContentSafe(true);
				if (curChannel != null)
				{
					ChangeCategory(curChannel);
				} 
				else if (curCategory != null) 
				{
					ChangeCategory(curCategory);
				}
				else 
				{
					ChangeCategory((Channel)null);
				}
			}
			
			// показывает продукты по выбранному источнику
			void ShowProducts(DataSource source)
			{
				// The source is stored before anything else so that the info screen and Back from
				// search can reopen it.
				lastSelectedDS = source;
				if (curActivityState != ActivityState.ShowProducts)
				{
					ChangeState(ActivityState.ShowProducts);
				}
				if (!CheckExistFragment(ProductFragment.TAG))
				{
					// создаем фрагмент и запускаем трансакцию
					ProductFragment fragment = GetProductFragment();
					// Existing arguments are kept and the source ID is added or replaced. An
					// existing product fragment is switched to the new source instead.
					if (fragment.Arguments == null) fragment.Arguments = new Bundle();
					fragment.Arguments.PutInt(ProductFragment.BundleSource, source.DataSourceID);
					new Handler(MainLooper).Post(delegate {
						try{
							if (!IsFinishing)
							{
		                    	SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_container, fragment, ProductFragment.TAG).CommitAllowingStateLoss();
							}	
						}
						catch (Exception) {}
					});
				}
				else
				{
					GetProductFragment().ChangeDataSource(source);
				}
			}

			/// <summary>
			/// Enters the search state before showing results, so OnClose and Back know to return
			/// to previousActivityState.
			/// </summary>
			void ShowSearchData(string searchString, string type)
			{
				if (curActivityState != ActivityState.ShowSearch)
				{
					ChangeState(ActivityState.ShowSearch);
				}
				SearchFragment.FragmentState searchState;
				// "product" and "source" pick their tab; any other type, including an empty string
				// from typed queries, falls through to ShowCurrent.
				if (type == "product") 
				{
					searchState = SearchFragment.FragmentState.ShowFoundProduct;
				}
				else if (type == "source") 
				{
					searchState = SearchFragment.FragmentState.ShowFoundDS; 
				}
				else 
				{
					searchState = SearchFragment.FragmentState.ShowCurrent;
				}
				// When a search fragment exists, only its data is changed; otherwise a new one is
				// filled before being posted for replacement.
				if (!CheckExistFragment(SearchDataSourcesFragment.TAG))
				{
					SearchFragment fragment = GetSearchFragment();
					fragment.SearchData(searchString, searchState);
					// создаем фрагмент и запускаем трансакцию
					new Handler(MainLooper).Post(delegate {
						try{
							if (!IsFinishing)
							{
		                    	SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_container, fragment, SearchFragment.TAG).CommitAllowingStateLoss();
							}	
						}
						catch (Exception) {}
					});
				}
				else
				{
					GetSearchFragment().SearchData(searchString, searchState);
				}
			}

			/// <summary>
			/// Splits the input on '=' and parses the second part as an ID. Example: "product=12"
			/// calls ShowQRProduct(12) and returns true. An ID of 0 returns false with no action,
			/// and a type other than product or source also does nothing but still returns true.
			/// </summary>
			bool ShowDataFromWeb(string query)
			{
				string[] parts = query.Split(new char[] { '=' });
				int id = int.Parse(parts[1]);
				if (id == 0) return false;
				switch (parts[0]) {
				case "product":
					ShowQRProduct(id);
					break;
				case "source":
					ShowQRDataSource(id);
					break;
				}
				return true;
			}

			// показывает информацию о разработчике
			void ShowAboutDeveloper()
			{
				// The loader is hidden right after the transaction is posted, so the page appears
				// without waiting for the commit.
				if (curActivityState != ActivityState.ShowAboutDev)
				{
					ChangeState(ActivityState.ShowAboutDev);
				}
				if (!CheckExistFragment(DeveloperFragment.TAG))
				{
					DeveloperFragment fragment = GetDevelopFragment();
					// создаем фрагмент и запускаем трансакцию
					new Handler(MainLooper).Post(delegate {
						try{
							if (!IsFinishing)
							{
		                    	SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_container, fragment, DeveloperFragment.TAG).CommitAllowingStateLoss();
							}
						}
						catch (Exception){}
					});
				}
				HideLoadingView();
			}

			/// <summary>
			/// Hiding the loader first also closes the sliding menu and unblocks menu selection
			/// before the error layout appears.
			/// </summary>
			void ShowErrorView()
			{
				HideLoadingView();
				FindViewById(Resource.Id.errorValues_layout).Visibility = ViewStates.Visible;
			}
			void HideErrorView()
			{
				FindViewById(Resource.Id.errorValues_layout).Visibility = ViewStates.Gone;
			}

			// повторная загрузка списка
			void OnClickRepeatLoad(object sender, EventArgs e)
			{
				// On a scanned-item screen a retry reopens the item: first from the web text in
				// inputData, then from qrScanResult when its ID is not 0. Every other case,
				// including an Unknown result, reloads the source list of the current channel or
				// category.
				HideErrorView();
				if (curActivityState == ActivityState.ShowQRData)
				{
					if (inputData != null && inputData != string.Empty) {
						ShowDataFromWeb(inputData);
						return;
					}
					if (qrScanResult != null && qrScanResult.ID != 0){
						if (qrScanResult.Type == QRContentParser.QRContent.ContentType.Product) {
							ShowQRProduct(qrScanResult.ID);
							return;
						}
						if (qrScanResult.Type == QRContentParser.QRContent.ContentType.DataSource) {
							ShowQRDataSource(qrScanResult.ID);
							return;
						}
					}
				}				
				ShowSourcesFromCurrentCategory();
			}

			// запускаем сканер
			void StartQRScanner()
			{
				// Clears the previous result before scanning. The custom overlay's rescan area
				// cancels the scan.
				CloseSearchView();
				qrScanResult = null;
				scanner.UseCustomOverlay = true;
                
				View scanLayout = View.Inflate (this, Resource.Layout.ScannerLayout, null);
				
	            scanner.CustomOverlay = scanLayout;

				Android.Widget.RelativeLayout layoutRescan = scanLayout.FindViewById<Android.Widget.RelativeLayout>(Resource.Id.rescanLayout);
	            layoutRescan.Click += StopScanner;
                
	            // The scan finishes on another thread, so the result is handled on the UI thread.
	            // Only a task that ran to completion is handled, so a cancelled or failed scan
	            // does nothing.
	            scanner.Scan().ContinueWith(t =>
	            {
	                this.RunOnUiThread(() =>
	                {
						if (t.Status == TaskStatus.RanToCompletion)
						{
		                    HandleScanResult(t.Result);
						}
	                });
	            });
			}
			void StopScanner(object sender, EventArgs args)
			{
				scanner.Cancel();
			}

			// обработка результата сканирования
			void HandleScanResult(ZXing.Result result)
			{
				// A missing or empty text leaves qrScanResult null and nothing happens. Text that
				// parses to Unknown gives an error toast, and Product or DataSource opens the
				// item.
				string resultString = "";
				qrScanResult = null;

				if (result != null && !string.IsNullOrEmpty(result.Text))
				{
					resultString = result.Text;
					qrScanResult = QRContentParser.ParseQRContent(resultString);
				}
				
				if (qrScanResult != null)
				{
					if (qrScanResult.Type == QRContentParser.QRContent.ContentType.Unknown)
					{
						ShowToast(ToastLength.Short, Resource.String.error_scan_result);
						return;
					}
					if (qrScanResult.Type == QRContentParser.QRContent.ContentType.Product) 
					{
						ShowQRProduct(qrScanResult.ID);
					}
					if (qrScanResult.Type == QRContentParser.QRContent.ContentType.DataSource) 
					{
						ShowQRDataSource(qrScanResult.ID);
					}
				}
			}

		    /// <summary>
		    /// A worker thread hands the download to the process fragment with code
		    /// DownloadingSource and the ID as param. ProcessComplete then opens the source if it
		    /// was stored, or shows the error view.
		    /// </summary>
		    void UpdateQRDatasource(int DataSourceID)
			{
				// обновляем инфу о источнике
				new Thread(delegate() {
					Action mytask = () => { 
						QRSourceUpdater updater = new QRSourceUpdater(DataSourceID); 
						updater.Update();
					};
					// отдаем работу через фрагмент, обновляем список источников
					processFragment.SetToControl(mytask, (int)ActivityState.DownloadingSource, DataSourceID, this.ProcessComplete);					
				}
				).Start();
			}

			void ShowQRDataSource(int DataSourceID)
			{
				// Enters the scanned-item state first. A source already stored is opened straight
				// away on a worker thread through the same path as a list selection. A missing
				// source is downloaded with the loader showing, and ProcessComplete calls this
				// method again once it exists.
				ChangeState(ActivityState.ShowQRData);
				// ищем источник данных
				DataSource qrSource = DataSource.ReadSafe(DataSourceID);
				if (qrSource == null)
				{
					ShowContentSafe(true);
					UpdateQRDatasource(DataSourceID);
				}
				else
				{
                    new Thread(delegate()
                               {
					OnSelectDataSource(qrSource);
                               }).Start();
				}			
			}
			
			// обновляем продукт
			void UpdateQRProduct(int ProductID)
			{
				// обновляем инфу о источнике
				new Thread(delegate() {
					// The same flow as UpdateQRDatasource for a product, with code
					// DownloadingProduct.
					Action mytask = () => { 
						QRProductUpdater updater = new QRProductUpdater(ProductID); 
						updater.Update();
					};
					// отдаем работу через фрагмент, обновляем список источников
					processFragment.SetToControl(mytask, (int)ActivityState.DownloadingProduct, ProductID, this.ProcessComplete);					
				}
				).Start();
			}
			#endregion

			#region BackPart
			public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
			{
				// если нажали на кнопку назад
				if (keyCode == Keycode.Back) {
					// Back first closes an expanded search field, returning to the previous screen
					// if search results were shown. Next it closes an open sliding menu, and only
					// then goes to the previous screen. Returning true consumes the key.
					if (CloseSearchView()) 
					{
						if(curActivityState == ActivityState.ShowSearch)
						{
							// закрываем поиск, закрываем фрагмент, открываем текущий фрагмент
							ShowPreviousFragment();
						}
						return true;
					}
					if (slidingMenu.IsMenuShowing) {
						slidingMenu.ShowContent ();
						return true;
					}
					return ShowPreviousFragment ();
				}
				if (keyCode == Keycode.Search)
				{
					// The search key expands the search field, and the event still goes on to the
					// base class.
					SearchView searchView = (SearchView)searchMenuItem.ActionView;
					if (searchView.Iconified) searchView.Iconified = false;
				}
				return base.OnKeyUp (keyCode, e);
			}

			// выводит предыдущий фрагмент если есть
			bool ShowPreviousFragment()
			{
				// показываем предыдущий фрагмент
				if (previousActivityState == ActivityState.FirstStart)
				{
					// With FirstStart as previous state, Back from search reloads the sources and
					// Back from anything else finishes the activity. On a scanned-item screen the
					// state just switches back to previousActivityState.
					if (curActivityState == ActivityState.ShowSearch)
					{
						ShowSourcesFromCurrentCategory();
					}
					else
					{
						Finish();
					}
					return true;
				}
				else if (curActivityState == ActivityState.ShowQRData)
				{
					// вызов был через интент, прерываемся
					ChangeState(previousActivityState);
					return true;
				}
				// Leaving the product screen shows the loader and refreshes the sources of the
				// current channel or category on worker threads.
				if (curActivityState == ActivityState.ShowProducts)
				{
					// прячем текущий фрагмент и показавыем категории
					if (previousActivityState != ActivityState.ShowSources)
					{
						new Thread(delegate() {
							ShowSourcesFromCurrentCategory();
           				}).Start();
					}
					else
					{
						loadViewManager.HideText();
						new Thread(delegate() {
							ShowSources();
           				}).Start();
					}
					new Thread(delegate() {
						ShowSourcesFromCurrentCategory();
           			}).Start();
					ShowContentSafe(true);
					return true;
				}
				else if (curActivityState == ActivityState.ShowSources || curActivityState == ActivityState.FirstStart) {
					// The source list is the root screen, so Back from it finishes the activity.
					Finish();
					return true;
				}
				else if (curActivityState == ActivityState.ShowAboutDev || curActivityState == ActivityState.ShowSearch)
				{
					// Leaving the about page or search marks the last menu entry as selected
					// again. It returns to the last product list if products were shown before,
					// and otherwise to the source list.
					loadViewManager.HideText();
					// прячем текущий фрагмент и показавыем категории
					ShowContentSafe(true);
					GetMenuFragment().SetLastSelectedView();
					switch (previousActivityState) {
					case ActivityState.ShowProducts:
						new Thread(delegate() {
							ShowProducts(lastSelectedDS);	
						}).Start();
						return true;
					default:
						new Thread(delegate() {
							ShowSources();
						}).Start();
						return true;
					}
				}
				return false;
			}

			void StartInformActivity()
			{
				// The info screen receives the ID of the last selected source under the key "Id
				// store", so a source must have been selected first.
				Intent intent = new Intent(this, typeof(DataSourceInfoActivity));
				intent.PutExtra("Id store", lastSelectedDS.DataSourceID);
				StartActivity(intent);
			}
			#endregion
		}		
	}
