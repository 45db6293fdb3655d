/*
 * Shows details of one data source: its logo on phone-sized screens, optional web, phone and email
 * actions, and a description. The source comes from the constructor, else from the activity's
 * intent extra in OnAttach, else from saved state in OnCreateView. It must be resolved before
 * InitViews, which dereferences it. ChangeSource can swap the source later and rebuilds the views
 * in place if they exist. Saved state keeps the source id and whether the description container is
 * visible.
 */
using System;
using Android.OS;
using Android.Views;
using Xamarin.ActionbarSherlockBinding.App;
using JalleZo;
using DraneNiaNetwork;
using Vici.CoolStorage;
using Android.Widget;
using Com.Android.Volley.Toolbox;
using Eldeto.Content;
using Android.Content;
using Android.Net;

namespace Eldeto.Fragments
{
	internal class DataSourceInfoFragment : SherlockFragment
	{
		public static string TAG = "DataSorce Information";
		private DataSource source;
		private View mainView;
		/// <summary>
		/// These are the bundle keys for the saved source id and the description container's
		/// visibility, and they must match between OnSaveInstanceState and OnCreateView.
		/// </summary>
		private string DataTAG = "Store";
		private string DescPanel = "Desc state";
		/// <summary>
		/// The current click handlers are kept so each one can be detached before a new one is
		/// attached when InitViews runs again.
		/// </summary>
		private EventHandler webClick, phoneClick, emailClick;

		public DataSourceInfoFragment (DataSource store)
		{
			source = store;
		}

		/// <summary>
		/// Used when the fragment is created without a source; the source is then resolved in
		/// OnAttach or OnCreateView.
		/// </summary>
		public DataSourceInfoFragment () : base ()
		{
		}

		public override void OnAttach (Android.App.Activity activity)
		{
			base.OnAttach (activity);
			if (source == null) {
				int idDS = 0;
				// An extra value of 0 is treated as no selection and leaves the source unset.
				idDS = activity.Intent.GetIntExtra ("Id selected store", 0);
				if (idDS != 0) {
					source = CSObject<DataSource,int>.ReadSafe (idDS);
				}
			}
		}

		public override View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{	
			// Saved state is consulted only if neither the constructor nor the intent supplied a
			// source.
			if (savedInstanceState != null && source == null) {
				int idDS = 0;
				idDS = savedInstanceState.GetInt (DataTAG, 0);
				if (idDS != 0) {
					source = CSObject<DataSource,int>.ReadSafe (idDS);
				}
			}
			mainView = inflater.Inflate (Resource.Layout.DSInfoPanel, container, false);
			InitViews (mainView);
			// Without saved state the description container keeps the visibility set in the
			// layout.
			if (savedInstanceState != null) {
				View descPanel = mainView.FindViewById (Resource.Id.DSTextDescContainer);
				bool isVisibleDesk = savedInstanceState.GetBoolean (DescPanel);
				if (isVisibleDesk) {
					descPanel.Visibility = ViewStates.Visible;
				} else {
					descPanel.Visibility = ViewStates.Gone;
				}
			}
			return mainView;
		}

		private void InitViews (View mainView)
		{
			// The logo is loaded only when the isTabletScreen resource is false and a non-empty
			// logo path exists.
			if (!this.Resources.GetBoolean (Resource.Boolean.isTabletScreen)) {
				if (source.LogoURL != null && source.LogoURL != String.Empty) {
					NetworkImageView imageViewLogo = mainView.FindViewById<NetworkImageView> (Resource.Id.DSLogoIV);
					imageViewLogo.SetDefaultImageResId (Resource.Drawable.thumbnail_default);
					imageViewLogo.SetImageUrl (MediaLoader.UrlFromRelativePath (source.LogoURL), ImageLoadManager.GetInstance ().Loader);
				}
			}
			//подключние кнопок-действий
			DataSourceAttributeValue attrDSWeb = source.GetAttributeValue ("url");
			if (attrDSWeb != null && attrDSWeb.Value != "") {
				View consoleWeb = mainView.FindViewById (Resource.Id.DSConsoleWeb);
				mainView.FindViewById (Resource.Id.DSLayoutConsoleWeb).Visibility=ViewStates.Visible;
				// Removing the previous handler first keeps repeated InitViews calls from stacking
				// several browser launches on one tap.
				consoleWeb.Click -= webClick;
				webClick = delegate {
					// The handler captures this attribute object, so it opens the address the
					// source had when InitViews last ran.
					Intent DataSourceWeb = new Intent(Intent.ActionView, Android.Net.Uri.Parse(MediaLoader.GetRealUrl(attrDSWeb.Value)));
					this.StartActivity(Intent.CreateChooser(DataSourceWeb,Resources.GetString(Resource.String.choose_browser)));
				};
				consoleWeb.Click += webClick;
			} else {
				mainView.FindViewById (Resource.Id.DSLayoutConsoleWeb).Visibility=ViewStates.Gone;
			}

			DataSourceAttributeValue attrDSPhone = source.GetAttributeValue ("phone");
			if (attrDSPhone != null && attrDSPhone.Value != "") {
				View consolePhone = mainView.FindViewById (Resource.Id.DSConsolePhone);
				mainView.FindViewById (Resource.Id.DSLayoutConsolePhone).Visibility=ViewStates.Visible;
				consolePhone.Click -= phoneClick;
				phoneClick = delegate {
					// Trimming removes surrounding spaces from the stored number before it becomes
					// a tel URI; ActionDial opens the dialer with the number filled in rather than
					// placing the call.
					string phoneUri = "tel:"+attrDSPhone.Value.Trim();
					Intent DataSourcePhone = new Intent (Intent.ActionDial, Android.Net.Uri.Parse (phoneUri));
					this.StartActivity (Intent.CreateChooser (DataSourcePhone, Resources.GetString (Resource.String.choose_phone_provider)));
				};
				consolePhone.Click += phoneClick;
			} else {
				mainView.FindViewById (Resource.Id.DSLayoutConsolePhone).Visibility=ViewStates.Gone;
			}

			DataSourceAttributeValue attrDSEmail = source.GetAttributeValue ("email");
			if (attrDSEmail != null && attrDSEmail.Value != "") {
				LinearLayout consoleEmail = mainView.FindViewById<LinearLayout> (Resource.Id.DSConsoleEmail);
				mainView.FindViewById (Resource.Id.DSLayoutConsoleEmail).Visibility = ViewStates.Visible;
				consoleEmail.Click -= emailClick;
				emailClick = delegate {
					// FromParts builds the mailto URI from the raw address, so the address is
					// encoded as one part.
					Intent DataSourceEmail = new Intent(Intent.ActionSendto, Android.Net.Uri.FromParts("mailto", attrDSEmail.Value, null));
					this.StartActivity(Intent.CreateChooser(DataSourceEmail,Resources.GetString(Resource.String.choose_email_client)));
				};
				consoleEmail.Click += emailClick;
			} else {
				mainView.FindViewById (Resource.Id.DSLayoutConsoleEmail).Visibility = ViewStates.Gone;
			}
			//подключаем описание
			TextView DescText = mainView.FindViewById<TextView> (Resource.Id.DSTextDescription);
			DataSourceAttributeValue desc = source.GetAttributeValue ("description");
			if (desc != null && desc.Value != "") {
				DescText.Text = desc.Value;
				DescText.Visibility = ViewStates.Visible;
			} else {
				DescText.Visibility = ViewStates.Gone;
			}
		}

		public void ChangeSource (DataSource newSource)
		{
			// This is a reference comparison, so passing the same object skips the rebuild. If no
			// view exists yet, the new source is used when OnCreateView runs.
			if (newSource == source) {
				return;
			}
			source = newSource;
			if (mainView != null) {
				InitViews (mainView);
			}
		}

		public override void OnSaveInstanceState (Android.OS.Bundle states)
		{
			// Assumes source and mainView are both set, as they are after OnCreateView.
			states.PutInt (DataTAG, source.DataSourceID);
			bool isVisibleDesk = false;
			if (mainView.FindViewById (Resource.Id.DSTextDescContainer).Visibility == ViewStates.Visible) {
				isVisibleDesk = true;
			} else {
				isVisibleDesk = false;
			}
			states.PutBoolean (DescPanel, isVisibleDesk);
			base.OnSaveInstanceState (states);
		}
	}
}
