using System;
using Android.Content;
using Android.Views;
using Android.Widget;

using JalleZo;
using BraneTro;
using DraneNiaNetwork;
using Eldeto.Adapters;

using ActionBar = Xamarin.ActionbarSherlockBinding.App.ActionBar;
using SearchView = Xamarin.ActionbarSherlockBinding.Widget.SearchView;

namespace Eldeto
{
	public partial class MainActivity
	{
		protected ActionBar mActionBar;

		protected void ShowActionBar()
		{
			mActionBar = SupportActionBar;
			if (mActionBar != null)
			{
				mActionBar.Show();
			}
		}

		// первый запуск: ссылка eldeto://, код QR или строка поиска из PreStart, иначе первый канал
		void Initialization()
		{
			isInited = true;
			string webQuery = Intent.GetStringExtra(BundleInputData);
			string qrData = Intent.GetStringExtra("QR Data");
			string searchRequest = Intent.GetStringExtra("Search text");
			if (webQuery != null)
			{
				inputData = webQuery;
				ChangeState(ActivityState.ShowQRData);
				if (ShowDataFromWeb(inputData)) return;
			}
			else if (qrData != null)
			{
				qrScanResult = QRContentParser.ParseQRContent(qrData);
				if (qrScanResult.Type == QRContentParser.QRContent.ContentType.Product)
				{
					ShowQRProduct(qrScanResult.ID);
					return;
				}
				if (qrScanResult.Type == QRContentParser.QRContent.ContentType.DataSource)
				{
					ShowQRDataSource(qrScanResult.ID);
					return;
				}
			}
			else if (searchRequest != null)
			{
				RunOnUiThread(delegate {
					PrepareShowSearchFragment(searchRequest, string.Empty);
				});
				return;
			}
			ChangeCategory((Channel)null);
		}

		// энкапсуляция скрытия и показа контента, из любого потока
		void ShowContentSafe(bool withLoad, string loadingText)
		{
			RunOnUiThread(delegate {
				ShowContent(withLoad, loadingText);
			});
		}

		// меняет состояние активити и элементы бокса под него
		void ChangeState(ActivityState newState)
		{
			if (newState != curActivityState)
			{
				previousActivityState = curActivityState;
				curActivityState = newState;
			}
			RunOnUiThread(delegate {
				ImageView menuIcon = FindViewById<ImageView>(Resource.Id.actionBarMenuIcon);
				if (menuIcon != null) menuIcon.SetImageLevel(newState == ActivityState.ShowProducts ? 1 : 0);
				// кнопка информации об источнике только в продуктах на телефоне
				if (menu != null)
				{
					bool showInform = newState == ActivityState.ShowProducts && !isBigScreen;
					menu.FindItem(Resource.Id.menu_inform).SetShowAsAction((int)(showInform ? Android.Views.ShowAsAction.Always : Android.Views.ShowAsAction.Never));
					menu.FindItem(Resource.Id.menu_inform).SetVisible(showInform);
				}
				TextView title = FindViewById<TextView>(Resource.Id.actionBarTitleBig);
				switch (newState)
				{
				case ActivityState.ShowProducts:
					if (lastSelectedDS != null) title.Text = lastSelectedDS.Name;
					break;
				case ActivityState.ShowAboutDev:
					title.Text = GetString(Resource.String.text_actionbar_title_about);
					break;
				case ActivityState.ShowSources:
					if (curChannel != null)
					{
						title.Text = curChannel.Name;
					}
					else if (curCategory != null)
					{
						title.Text = curCategory.Channel.Name;
					}
					break;
				}
			});
		}

		// закрывает поле поиска, если оно открыто
		bool CloseSearchView()
		{
			if (searchMenuItem == null) return false;
			SearchView searchView = (SearchView)searchMenuItem.ActionView;
			if (searchView.Iconified) return false;
			RunOnUiThread(delegate {
				if (searchHintsView.IsShowing) searchHintsView.Dismiss();
				// The close listener is detached so closing does not also leave the search screen;
				// the callers decide that.
				searchView.SetOnCloseListener(null);
				searchView.SetQuery(string.Empty, false);
				searchView.Iconified = true;
				searchView.SetOnCloseListener(this);
				menu.FindItem(Resource.Id.menu_qr).SetShowAsAction((int)Android.Views.ShowAsAction.Always);
				menu.FindItem(Resource.Id.menu_qr).SetVisible(true);
			});
			return true;
		}

		// пришли подсказки поиска
		void OnReceivedSearchHints(object sender, SearchCompletedEventArgs<HintInfo> e)
		{
			// A reply for a phrase that was replaced meanwhile is dropped.
			if (sender != curSearchHints) return;
			RunOnUiThread(delegate {
				if (e.State != SearchState.Found)
				{
					if (searchHintsView.IsShowing) searchHintsView.Dismiss();
					return;
				}
				searchHintsView.Adapter = new SearchHintsAdapter(this, e.FoundData);
				if (!searchHintsView.IsShowing)
				{
					searchHintsView.Width = searchMenuItem.ActionView.Width;
				}
				searchHintsView.ShowAsDropDown(searchMenuItem.ActionView);
			});
		}

		// показывает продукт из QR, ссылки или поиска: из базы или после загрузки, в AR
		void ShowQRProduct(int ProductID)
		{
			ChangeState(ActivityState.ShowQRData);
			Product qrProduct = Product.ReadSafe(ProductID);
			if (qrProduct == null)
			{
				// ProcessComplete opens the product or shows the error view when the download ends.
				ShowContentSafe(true);
				UpdateQRProduct(ProductID);
			}
			else
			{
				HideLoadingView();
				RunOnUiThread(delegate {
					Intent intent = new Intent(this, typeof(ARActivity));
					intent.PutExtra("Id selected product", ProductID);
					StartActivity(intent);
				});
			}
		}
	}
}
