/*
 * Shows a start screen with an action bar search field, a catalog button that opens MainActivity,
 * and a button that opens a QR code scanner. Tapping the search field requests hints in the
 * background and shows them in a popup below it. A show-search-hint notification closes the popup
 * and hides the keyboard. A global layout listener tracks whether the soft keyboard is open, and
 * the nested search view reads that flag when Back is pressed. Search text and recognised QR
 * content are handed to MainActivity, which replaces this activity.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.ActionbarSherlockBinding.App;

using Eldeto.Views;
using Eldeto.Adapters;
using DraneNiaNetwork;
using BraneTro;
using NotificationCenter;
using Eldeto.AppNotifications;
using ZXing;
using ZXing.Mobile;
using Eldeto.Content;

namespace Eldeto
{
	[Activity (Label = "PreStart",
		ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Keyboard | ConfigChanges.ScreenSize | ConfigChanges.SmallestScreenSize,
		WindowSoftInputMode = SoftInput.StateAlwaysHidden,
		ScreenOrientation = ScreenOrientation.Behind)]
	public class PreStartActivity : BaseActivity, ViewTreeObserver.IOnGlobalLayoutListener
	{
		internal class SearchItemView : Xamarin.ActionbarSherlockBinding.Widget.SearchView
		{
			public SearchItemView (Android.Content.Context context) : base(context)
			{
			}
			
			/// <summary>
			/// When Back is released while the keyboard is hidden, returning false skips the base
			/// pre-IME handling, so the key goes on through normal dispatch. With the keyboard
			/// open, the base handling runs.
			/// </summary>
			public override bool DispatchKeyEventPreIme (KeyEvent e)
			{
				if (e.Action == KeyEventActions.Up && e.KeyCode == Keycode.Back && !mIsShownKeyboard) {
					return false;
				}
				return base.DispatchKeyEventPreIme (e);
			}
		}
		
		View mActivityRootView;
    	/// <summary>
    	/// Static so the nested SearchItemView can read it. It is written only by OnGlobalLayout.
    	/// </summary>
    	static bool mIsShownKeyboard = false;
    	SearchItemView mSearchView = null;
    	PopupListView searchHintsView;
    	SearchHint mSearchHints = null;
    	MobileBarcodeScanner scanner = null;
    	QRContentParser.QRContent qrScanResult = null;

		public void OnGlobalLayout ()
		{
			// Height missing from the activity root, beyond the action bar, is taken as keyboard
			// space. With a 1280 root view, a 96 action bar and a 700 activity root, diff is 484,
			// above 100, so the keyboard counts as shown.
			int diff = mActivityRootView.RootView.Height - SupportActionBar.Height - mActivityRootView.Height;
			if (diff > 100) {
				mIsShownKeyboard = true;
			} else {
				mIsShownKeyboard = false;
			}
		}

		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate(bundle);
			// When SetCorrectOrientation returns true, the rest of the setup is skipped, so this
			// instance has no views, scanner or listeners.
			bool isPortrait = SetCorrectOrientation();
			if (isPortrait)
				return;
			
			SetContentView(Resource.Layout.activity_pre_start);
			
			mActionBar.SetDisplayShowCustomEnabled(true);
			var view = LayoutInflater.Inflate(Resource.Layout.actionbar_textview, null, false);
			mActionBar.SetCustomView(view, new Xamarin.ActionbarSherlockBinding.App.ActionBar.LayoutParams(new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.FillParent)));
			mActionBar.SetDisplayShowTitleEnabled(false);
			
			Init();
			
			// The layout listener is registered after Init, so OnGlobalLayout finds the root view
			// and the action bar already in place.
			mActivityRootView = FindViewById(Resource.Id.activity_root);
			mActivityRootView.ViewTreeObserver.AddOnGlobalLayoutListener(this);
		}
		
		void Init()
		{
			scanner = new MobileBarcodeScanner(this);
			
			FindViewById(Resource.Id.catalog_button).Click += OnClickCatalogItem;
			FindViewById(Resource.Id.search_button).Click += OnClickSearchItem;
			
			FindViewById<EllipsizingFontTextView>(Resource.Id.search_text).SetMaxLines(2);
			FindViewById<EllipsizingFontTextView>(Resource.Id.catalog_text).SetMaxLines(2);
			
			searchHintsView = new PopupListView(this, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			mSearchView = new SearchItemView(SupportActionBar.ThemedContext);
			mSearchView.QueryHint = GetString(Resource.String.menu_search_hint);
			mSearchView.Iconified = false;
			mSearchView.QueryTextSubmit += OnSearchQuerySubmit;
			((View)mSearchView).FindViewById<AutoCompleteTextView>(Resource.Id.abs__search_src_text).Click += OnClickedSearchView;
			NotificationCenterManager.Instance.AddObserver(OnShowHintClick, OnClickShowSearchHintNotification.Name);

			mSearchView.Close += delegate {
				mSearchView.SetQuery("", false);
			};
			
			FindViewById<FrameLayout>(Resource.Id.search_view_container).AddView(mSearchView);
			
			ImageView catalogIcon = FindViewById<ImageView>(Resource.Id.catalog_icon);
			catalogIcon.SetImageBitmap(ImageScaleUtils.DecodeResourceWithScale(Resources, Resource.Drawable.catalog_icon, 0, WindowManager.DefaultDisplay.Width, true));
		}
		
		void OnClickedSearchView(object sender, EventArgs e)
		{
			// Hints are requested only when the field has focus, holds at least two characters and
			// the popup is hidden, so a tap while the popup is open does nothing.
			if (mSearchView.HasFocus && !searchHintsView.IsShowing && mSearchView.Query.Length > 1) {
				SendSearchHintsRequest(mSearchView.Query);
			}
		}
		
		void SendSearchHintsRequest(string searchString)
		{
			// A finished search for the same phrase is reused and its popup shown again without a
			// new request. In every other case a fresh SearchHint replaces the cached one.
			if (mSearchHints != null && mSearchHints.SearchPhrase == searchString && mSearchHints.State == SearchState.Found) {
				searchHintsView.ShowAsDropDown(mSearchView);
				return;
			}

			mSearchHints = new SearchHint(searchString);
			mSearchHints.SearchCompleted += OnReceivedSearchHints;
			mSearchHints.SearchAsync();
		}
		
		void OnReceivedSearchHints(object sender, SearchCompletedEventArgs<HintInfo> e)
		{
				// The adapter and popup are changed only inside RunOnUiThread. The width is copied
				// from the search view only when the popup is not already open.
				RunOnUiThread(delegate {
					searchHintsView.Adapter = new SearchHintsAdapter(this, e.FoundData);
				if (!searchHintsView.IsShowing) {
					searchHintsView.Width = mSearchView.Width;
				}
				searchHintsView.ShowAsDropDown(mSearchView);
			});
		}
		
		private void DismissSearchHints()
		{
			if (searchHintsView.IsShowing) {
				searchHintsView.Dismiss();
			}
		}
		
		public void OnShowHintClick(NotificationCenter.Notification notification)
		{
			var n = (OnClickShowSearchHintNotification) notification.Message;
			searchHintsView.Dismiss();

			Android.Views.InputMethods.InputMethodManager imm = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
			imm.HideSoftInputFromWindow(mSearchView.WindowToken, 0);
		}
		
		private void OnSearchQuerySubmit(object sender, Xamarin.ActionbarSherlockBinding.Widget.SearchView.QueryTextSubmitEventArgs e)
		{
			// Queries of one character or fewer get a toast. Longer ones go to MainActivity under
			// the Search text extra, and this activity is finished.
			if (e.P0.Length > 1) {
				Intent intent = new Intent (this, typeof(MainActivity));
				intent.PutExtra("Search text", e.P0);
				StartActivity (intent);
				Finish();
			} else {
				Toast.MakeText(this, Resource.String.bad_search_text, ToastLength.Short).Show();
			}
		}
		
		private void OnClickSearchItem(object sender, EventArgs e)
		{
			StartQRScanner();
		}
		
		private void OnClickCatalogItem(object sender, EventArgs e)
		{
			Intent intent = new Intent (this, typeof(MainActivity));
			StartActivity (intent);
			Finish();
		}
		
		private void StartQRScanner()
		{
			qrScanResult = null;
			scanner.UseCustomOverlay = true;
			
			var customOverlay = LayoutInflater.FromContext(this).Inflate(Resource.Layout.fragment_qrcode, null, false);
			
			scanner.CustomOverlay = customOverlay ;
			var backgroundCoverView = customOverlay.FindViewById<RelativeLayout>(Resource.Id.qrcode_background);
			backgroundCoverView.Click += StopScanner;
			
			MobileBarcodeScanningOptions options = new MobileBarcodeScanningOptions();
			options.AutoRotate = true;
			options.PossibleFormats.Clear();
			options.PossibleFormats.Add(BarcodeFormat.QR_CODE);
			
			// The continuation runs on the click handler's synchronization context and handles
			// only a completed scan. A cancelled or failed task is ignored.
			scanner.Scan(options).ContinueWith(t => {
				if (t.Status == TaskStatus.RanToCompletion)
					HandleScanResult(t.Result);
			}, TaskScheduler.FromCurrentSynchronizationContext());
		}
		
		private void StopScanner(object sender, EventArgs args)
		{
			scanner.Cancel();
		}
		
		private void HandleScanResult(ZXing.Result result)
		{
			string str = "";
			qrScanResult = null;
			
			// A null result or empty text leaves qrScanResult null, so nothing happens. A parsed
			// Unknown type shows a toast, and any other type passes the raw text to MainActivity
			// under the QR Data extra.
			if (result != null && !string.IsNullOrEmpty(result.Text)) {
				str = result.Text;
				qrScanResult = QRContentParser.ParseQRContent(str);
			}
			
			if (qrScanResult != null) {
				if (qrScanResult.Type == QRContentParser.QRContent.ContentType.Unknown) {
					Toast.MakeText(this, Resource.String.application_dont_support_qr_code_toast, ToastLength.Short).Show();
				} else {
					Intent intent = new Intent (this, typeof(MainActivity));
					intent.PutExtra("QR Data", str);
					StartActivity (intent);
					Finish();
				}
			}
		}
	}
}
