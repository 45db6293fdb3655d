/*
 * Launch screen that prepares the app on a worker thread before moving on. Initialization sets up
 * image loading, preloads assemblies, creates the folder store, fixes a device id and connects the
 * database, and then CheckData updates the categories menu if needed. On success it starts the
 * next activity. If the update fails and no top categories are stored, it shows a non-cancelable
 * dialog: the repeat button reruns only CheckData on a new thread, and the close button finishes
 * the activity.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;

using Vici.CoolStorage;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Text;

using JalleZo;
using BraneTro;
using Eldeto.Content;
using DraneNiaNetwork;
using Eldeto.Utils;
using System.Reflection;

using Android.Graphics;
using Android.Telephony;
using Java.IO;

namespace Eldeto
{
	//Activity shows after start application
	[Activity (MainLauncher = true, Theme="@style/Theme.DraneNiaTheme.Splash",ScreenOrientation = Android.Content.PM.ScreenOrientation.Behind, ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden)]
	[IntentFilter(new string[]{Intent.ActionView}, Categories = new string[]{Intent.CategoryDefault, Intent.CategoryBrowsable}, DataScheme = "eldeto")]
	public class SplashScreenActivity : BaseActivity
	{
		// Id of the connection-error dialog, passed to ShowDialog and matched in OnCreateDialog.
		private int mDialogExist = 1;
		private ImageView loadingView;
		private DateTime startTime;
		private AlertDialog d;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			HideActionBar ();
			SetContentView (Resource.Layout.Splash);
			// A phone that must turn to portrait stops here. Since ConfigurationChanges lists only
			// KeyboardHidden, the rotation recreates the activity, and that new instance does the
			// work.
			if (SetScreenOrientation()){
				return;	
			}
			loadingView = FindViewById<ImageView> (Resource.Id.spinningWheel);
			// The spinner starts hidden and is shown only when an update actually runs.
			SetErrorStateActivity ();
			new Thread (new ThreadStart (Initialization)).Start ();
		}
		
		private bool SetScreenOrientation()
		{
			bool isTablet = this.Resources.GetBoolean (Resource.Boolean.isTablet);
			// Tablets are locked to the orientation they start in. Phones are always set to
			// portrait, but true is returned only when they were not in portrait yet.
			if (isTablet) {                
				if (this.Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait) {                
					RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
				} else {
					RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
				}
			} else {
				if (this.Resources.Configuration.Orientation != Android.Content.Res.Orientation.Portrait) {
					RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
					return true;
				}else{
					RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
				}
			}
            
			return false;
		}
		
		private void StartWaitTimer ()
		{
			startTime = DateTime.Now;
		}
		
		private bool IsMoreDuration ()
		{
			DateTime curTime = DateTime.Now;
			TimeSpan t = curTime.Subtract (startTime);
			// Under a second since StartWaitTimer counts as too short; e.g. 0.4 s gives false, and
			// CheckData sleeps 500 ms before moving on.
			if (t.TotalSeconds < 1) {
				return false;
			}
			return true;
		}

		private void Initialization ()
		{
			// Runs off the UI thread. The steps keep this order so the timer covers all setup and
			// the database is connected before CheckData runs.
			if (IsFinishing) {
				return;
			}
			StartWaitTimer ();
			InitImageLoadManager ();
			InitAssembly ();
			CreateScreenshotsStore ();
			InitDeviceID ();
			JalleZo.DataBaseManager.ConnectToDataBase ();
			CheckData ();     
		}
		
		private void InitAssembly ()
		{			
	       	Assembly.Load("Mono.Data.Sqlite.dll"); 
	       	Assembly.Load("System.dll");
	       	Assembly.Load("System.Data.dll");
	       	Assembly.Load("System.Transactions.dll");       	
	       	Assembly.Load("System.Xml.dll");
	       	Assembly.Load("Mono.Security.dll");   
	       	Assembly.Load("OpenTK.dll");
		}
		
		private void InitImageLoadManager ()
		{
			ImageLoadManager.Init (this, Resources.DisplayMetrics.WidthPixels, Resources.DisplayMetrics.HeightPixels);
			ImageLoadManager.ClearMemoryCache ();
		}

		private void CheckData ()
		{			
			// Called on a worker thread both at start and on repeat, so view changes go through
			// RunOnUiThread.
			if (UpdateCategories ()) {					
				if (!IsFinishing) {					
					if (!IsMoreDuration ()) {
						Thread.Sleep (500);
					}
					StartNextActivity ();					
					return;
				}
			}else{
				RunOnUiThread(()=>{
					if (!IsFinishing) {
						SetErrorStateActivity ();
						// ShowDialog uses the activity's managed dialogs, which build the dialog
						// through OnCreateDialog.
						ShowDialog (mDialogExist);
					}
				});
			}			
		}		

		private bool UpdateCategories ()
		{			
			//update product list		
			if (CategoriesMenuUpdater.IsUpdateRequired ()) {	                                
            	RunOnUiThread(SetUpdatingStateActivity);                
				CategoriesMenuUpdater categoriesMenuUpdater = new CategoriesMenuUpdater ();
				UpdatersResult result = categoriesMenuUpdater.Update ();				
				// A failed update is fatal only when no top categories are stored; with older
				// categories present, a toast is shown and the app goes on.
				if (result != UpdatersResult.COMPLETE) {
					if (TopCategory.Count()==0){
						return false;
					}
					RunOnUiThread(()=>{
						Toast.MakeText (this, Resource.String.connectionError, ToastLength.Short).Show ();
					});
	            }
			}
			return true;
		}

		private void StartNextActivity ()
		{
			
			Intent intent;
			// A launch through the eldeto scheme with a query opens MainActivity with the raw
			// encoded query; any other launch opens PreStartActivity.
			if (Intent.Data!=null && !string.IsNullOrEmpty(Intent.Data.EncodedQuery)){
				intent = new Intent (this, typeof(MainActivity));
				string inputData = Intent.Data.EncodedQuery;				
				string cur = inputData;
				intent.PutExtra ("Input data", cur);
			}else{
				intent= new Intent (this, typeof(PreStartActivity));
			}			
			// Finishing the splash first keeps it out of the back stack.
			Finish ();
            StartActivity (intent);
		}

		//Create store for screenshots in SD card or internal store
		private void CreateScreenshotsStore ()
		{
			// Only the singleton's creation is needed; the instance is discarded.
			Eldeto.Utils.FolderManager.GetInstance ();
		}
		
		private void InitDeviceID ()
		{
			AppPreferences preferences = new AppPreferences (this);
			// The id is made once and kept in preferences; later launches reuse it.
			if (preferences.GetDeviceID () == string.Empty) {
				String uniqueID = string.Empty;
		        String androidId = "";
		        // Concatenation with "" turns a null Android id into an empty string.
		        androidId = "" + Android.Provider.Settings.Secure.GetString (ContentResolver, Android.Provider.Settings.Secure.AndroidId);
		        TelephonyManager tm = (TelephonyManager) GetSystemService (Context.TelephonyService);
                // The seeds are the Android id and the seconds since 1970 by local DateTime.Now.
                // Their concatenation is hashed with MD5, and the 16 hash bytes become 32
                // lowercase hex digits.
                string time = (DateTime.Now - new DateTime (1970, 1, 1, 0, 0, 0, 0)).TotalSeconds.ToString ();
		        String devIDShort = androidId + time;
		        System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create ();
				byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes (devIDShort);
				byte[] hash = md5.ComputeHash (inputBytes);		
				StringBuilder sb = new StringBuilder ();
				for (int i = 0; i < hash.Length; i++) {
					sb.Append (hash [i].ToString ("x2"));
				}
				string hashString = sb.ToString ();	                
				preferences.SetDeviceID (hashString);				
			}
			ServerAPI.GetInstance ().SetUniqueDeviceID (preferences.GetDeviceID ());
		}
		
		private void OnSelectRepeat (Object sender, EventArgs args)
		{			
			RepeatUpdate ();
		}	
		
		private void OnSelectClose (Object sender, EventArgs args)
		{			
			CloseApplication ();
		}
		
		private void RepeatUpdate ()
		{			
			// Shows the spinner on the UI thread before the worker starts; only CheckData is
			// rerun, not the earlier setup steps.
			SetUpdatingStateActivity ();
			new Thread (new ThreadStart (CheckData)).Start ();
		}
		
		private void CloseApplication ()
		{
			Finish ();
		}
		
		private void SetErrorStateActivity ()
		{
			loadingView.Visibility = Android.Views.ViewStates.Invisible;
			loadingView.ClearAnimation ();
		}
		
		private void SetUpdatingStateActivity ()
		{
			loadingView.Visibility = Android.Views.ViewStates.Visible;
			loadingView.StartAnimation (Android.Views.Animations.AnimationUtils.LoadAnimation (this, Resource.Animation.throbber));
		}
		
		protected override Dialog OnCreateDialog (int id)
		{
			if (id == mDialogExist) {				
				AlertDialog.Builder builder = new AlertDialog.Builder (this);
				builder.SetTitle(Resource.String.connectionErrorTitle);
				builder.SetMessage(Resource.String.connectionError);
				builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);	
				builder.SetPositiveButton(Resource.String.buttonRepeat, OnSelectRepeat);
				builder.SetNeutralButton(Resource.String.buttonCloseApplication,OnSelectClose);
				// Not cancelable, so the user must pick repeat or close.
				builder.SetCancelable (false);
				d = builder.Create ();				
				return d;
			}
			return base.OnCreateDialog (id);
		}
	}
}
