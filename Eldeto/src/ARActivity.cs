/*
 * Runs the camera screen that overlays a selected product's models on a tracked image target and
 * lets the user move, scale and rotate them by touch. Startup is a chain: OnCreate starts Init on
 * a worker thread. Init posts library loading and view wiring to the main looper, then steps
 * mAppStatus through its ordered status codes, while InitQCARTask and LoadTrackerTask do the
 * blocking native setup in the background under mShutdownLock. Product and model choice flows from
 * UpdateModels through ChangeModel and PopulateAndShow into ShowModel, which hands a populated
 * DrawableModel to the ARRenderer. Gesture, resize, screenshot and make-target handlers change
 * CurModel's transformations or the layout, and most of them post lesson notifications only while
 * the lessons manager is active.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

using Android.OS;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hardware;
using Android.Media;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Provider;
using Android.Support.V4.App;
using Xamarin.ActionbarSherlockBinding.Views;
using Eldeto;
using Eldeto.AppNotifications;
using Eldeto.Content;
using Eldeto.Fragments;
using Eldeto.Interactive;
using Eldeto.Utils;
using Eldeto.Views;
using JalleZo;
using BraneTro;
using GLutils;
using MonoQCAR;
using NotificationCenter;

using Color = Android.Graphics.Color;
using PointF = System.Drawing.PointF;
using Notification = NotificationCenter.Notification;
using IMenu = Xamarin.ActionbarSherlockBinding.Views.IMenu;
using IMenuItem = Xamarin.ActionbarSherlockBinding.Views.IMenuItem;

namespace Eldeto
{
	[Activity( ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.SmallestScreenSize,
	          Theme = "@style/Theme.DraneNiaTheme.AR", ScreenOrientation = ScreenOrientation.Behind)]
	public partial class ARActivity : BaseActivity, IGestureListener, IInteractiveLessonPrepareUI
	{
		#region CHANGE_STATE_UPDATE_MANAGER

		/// <summary>
		/// Public static keys kept as mutable fields rather than constants; other code must read
		/// these fields instead of copying the literal, because only the exact string matches.
		/// </summary>
		public static string CHANGE_STATE_UPDATE_MANAGER = "_Update state manager_1248ewvsd34tDGSf3fdsSD35fsCcxsr98765";

		#endregion

		#region UPDATE_MESSAGE

		public static string UPDATE_MESSAGE = "_Update result_1248ewvsd34tDGSf3fdsSD35fsCcxsr98765";

		#endregion

		#region STATISTICS_MESSAGE

		public static string STATISTICS_MESSAGE = "_statistics_message_1248ewvsd34tDGSf3fdsSD35fsCcxsr98765";

		#endregion

		#region Constants

		/// <summary>
		/// Focus mode codes are in the integer form taken by NativeMethods.ExSetFocusMode.
		/// </summary>
		private const int FOCUS_MODE_NORMAL = 0;

		private const int FOCUS_MODE_CONTINUOUS_AUTO = 1;

		/// <summary>
		/// The status codes are ordered on purpose: OnResume and OnPause compare them with &lt; and
		/// &gt;=, so a new status must be placed by number where those range checks still hold. For
		/// example, OnPause treats both CAMERA_RUNNING (7) and PRESTART_WORK (8) as a running
		/// camera.
		/// </summary>
		private const int APPSTATUS_UNINITED = -1;

		private const int APPSTATUS_INIT_APP = 0;

		private const int APPSTATUS_INIT_QCAR = 1;

		private const int APPSTATUS_INIT_TRACKER = 2;

		private const int APPSTATUS_INIT_APP_AR = 3;

		private const int APPSTATUS_LOAD_TRACKER = 4;

		private const int APPSTATUS_INITED = 5;

		private const int APPSTATUS_CAMERA_STOPPED = 6;

		private const int APPSTATUS_CAMERA_RUNNING = 7;

		private const int APPSTATUS_PRESTART_WORK = 8;

		private const string NATIVE_LIB_DraneNiaNative = "DraneNiaNative";

		private const string NATIVE_LIB_QCAR = "QCAR";

		/// <summary>
		/// Sentinel for mLastScreenRotation before any rotation has been recorded; no real rotation
		/// value is negative.
		/// </summary>
		private const int INVALID_SCREEN_ROTATION = -1;

		#endregion

		#region Enums

		enum TargetType
		{
			MyTarget,
			Integral,
			WithoutTarget
		}

		#endregion

		#region nested classes

		/// <summary>
		/// Holds static delegates that the native side can call back through. Because the delegates
		/// are static, a new activity instance that assigns them replaces those of the earlier one.
		/// </summary>
		public class CallBackClass
		{

			#region dummy definitions of the targeted native functions

			public delegate byte[] GetDataDelegate (int index);

			public delegate int GetWidthDelegate (int index);

			public delegate int GetHeightDelegate (int index);

			public delegate int GetTextureCountDelegate ();
			
			#endregion

			private ARActivity activity;

			public static GetDataDelegate DataDel;

			public static GetWidthDelegate WidthDel;

			public static GetHeightDelegate HeightDel;

			public static GetTextureCountDelegate CountDel;


			public CallBackClass (ARActivity it)
			{
				this.activity = it;
			}

		}

		/// <summary>
		/// Thin static wrappers over the entry points of the DraneNiaNative library. The library is
		/// loaded by name in Init before any of these are called.
		/// </summary>
		private class NativeMethods : Java.Lang.Object
		{
			/// <summary>
			/// Each private extern binds to the exported symbol named in EntryPoint; the public Ex
			/// wrappers below are the only way the rest of the class reaches them.
			/// </summary>
			[DllImport("DraneNiaNative", EntryPoint = "GetOpenGlEsVersionNative")]
			private static extern int GetOpenGlEsVersionNative();

			[DllImport("DraneNiaNative", EntryPoint = "Autofocus")]
			private static extern bool Autofocus();

			[DllImport("DraneNiaNative", EntryPoint = "InitTracker")]
			private static extern int InitTracker();

			[DllImport("DraneNiaNative", EntryPoint = "ActivateFlash")]
			private static extern bool ActivateFlash(bool activate);

			[DllImport("DraneNiaNative", EntryPoint = "SwitchDatasetAsap")]
			private static extern void SwitchDatasetAsap();

			[DllImport("DraneNiaNative", EntryPoint = "SetActivityPortraitMode")]
			private static extern void SetActivityPortraitMode(bool isPortrait);

			[DllImport("DraneNiaNative", EntryPoint = "SetFocusMode")]
			private static extern bool SetFocusMode(int mode);

			[DllImport("DraneNiaNative", EntryPoint = "StopCamera")]
			private static extern void StopCamera();

			[DllImport("DraneNiaNative", EntryPoint = "StartCamera")]
			private static extern bool StartCamera();

			[DllImport("DraneNiaNative", EntryPoint = "DeinitTracker")]
			private static extern void DeinitTracker();

			[DllImport("DraneNiaNative", EntryPoint = "DestroyTrackerData")]
			private static extern void DestroyTrackerData();

			[DllImport("DraneNiaNative", EntryPoint = "InitApplicationNative")]
			private static extern void InitApplicationNative(int w, int h);

			[DllImport("DraneNiaNative", EntryPoint = "LoadTrackerData")]
			private static extern int LoadTrackerData();

			[DllImport("DraneNiaNative", EntryPoint = "OnQCARInitializedNative")]
			private static extern void OnQCARInitializedNative();

			[DllImport("DraneNiaNative", EntryPoint = "CheckInitQCAR")]
			private static extern bool CheckInitQCAR();

			public static int ExGetOpenGlEsVersion() {
				return GetOpenGlEsVersionNative();
			}

			public static bool ExAutofocus() {
				return Autofocus();
			}

			/// <summary>
			/// The int results of InitTracker and LoadTrackerData are raw native status codes;
			/// LoadTrackerTask counts any value above zero as success.
			/// </summary>
			public static int ExInitTracker() {
				return InitTracker();
			}

			public static bool ExActivateFlash(bool activate) {
				return ActivateFlash(activate);
			}

			public static void ExSwitchDatasetAsap() {
				SwitchDatasetAsap();
			}

			public static void ExSetActivityPortraitMode(bool isPortrait) {
				SetActivityPortraitMode(isPortrait);
			}

			public static bool ExSetFocusMode(int mode) {
				return SetFocusMode(mode);
			}

			public static void ExStopCamera() {
				StopCamera();
			}

			public static bool ExStartCamera() {
				return StartCamera();
			}

			public static void ExDeinitTracker() {
				DeinitTracker();
			}

			public static void ExDestroyTrackerData() {
				DestroyTrackerData();
			}

			public static void ExInitApplicationNative(int w, int h) {
				InitApplicationNative(w, h);
			}

			/// <summary>
			/// Blocks until the tracker data is loaded, so it is called only from LoadTrackerTask's
			/// background thread.
			/// </summary>
			public static int ExLoadTrackerData() {
				return LoadTrackerData();
			}

			public static void ExOnQCARInitializedNative() {
				OnQCARInitializedNative();
			}

			public static bool ExCheckInitQCAR() {
				return CheckInitQCAR();
			}
		}

		/// <summary>
		/// Runs the QCAR init loop off the UI thread and reports the result back on the UI thread.
		/// The activity is passed as the single Execute argument and kept in curActivity, because
		/// OnPostExecute has no other way to reach it.
		/// </summary>
		private class InitQCARTask : AsyncTask<ARActivity, int, bool>
		{
			private ARActivity curActivity;

			/// <summary>
			/// Holds the last value returned by QCAR.Init: 0 to 100 while in progress, negative on
			/// failure. It stays readable after the loop so OnPostExecute can pick the failure
			/// message.
			/// </summary>
			private int mProgressValue = -1;

			protected override bool RunInBackground(params ARActivity[] values)
			{
				curActivity = values[0];

				// The static lock keeps native init, tracker loading and any other holder of
				// mShutdownLock from running at the same time.
				lock (mShutdownLock) {
					QCAR.SetInitParameters(curActivity, mQCARFlags);

					// QCAR.Init is called repeatedly until it reaches 100, goes negative, or the
					// task is cancelled. For example, a sequence 10, 40, 100 ends the loop with a
					// true result, and a -1 ends it at once with a false result.
					do {
						mProgressValue = QCAR.Init();
						PublishProgress(mProgressValue);
					} while (!IsCancelled && mProgressValue >= 0 && mProgressValue < 100);

					// A cancel at progress 0 yields false, and a cancel at progress 40 yields true
					// even though init did not finish.
					return mProgressValue > 0;
				}
			}

			protected override void OnPostExecute(bool result)
			{
				// On success the status moves to APPSTATUS_INIT_TRACKER, so the next stage of
				// startup runs on the UI thread.
				if (result) {
					Log.Info("Successful", "InitQCARTask::onPostExecute: QCAR initialization successful");
					curActivity.UpdateApplicationStatus(APPSTATUS_INIT_TRACKER);
					return;
				}

				// On failure, a modal dialog whose only button finishes the activity, since the
				// screen cannot work without QCAR.
				AlertDialog dialogError = new AlertDialog.Builder(curActivity).Create();
				dialogError.SetButton((int) DialogButtonType.Positive, "Close", (sender, args) => {
					curActivity.Finish();
				});

				string logMessage;
				// Only the specific device-not-supported code gets its own message; every other
				// failure shares the generic one.
				if (mProgressValue == QCAR.InitDeviceNotSupported) {
					logMessage = "Failed to initialize QCAR because this device is not supported.";
				} else {
					logMessage = "Failed to initialize QCAR.";
				}

				Log.Info("Info", "InitQCARTask::onPostExecute: " + logMessage + " Exiting.");

				dialogError.SetMessage(logMessage);
				dialogError.Show();
			}
		}

		/// <summary>
		/// Loads tracker data in the background under the same static lock as QCAR init, then
		/// either advances to APPSTATUS_INITED or shows a dialog that closes the activity.
		/// </summary>
		private class LoadTrackerTask : AsyncTask<ARActivity, int, bool>
		{
			private ARActivity curActivity;

			protected override bool RunInBackground(params ARActivity[] values)
			{
				curActivity = values[0];

				lock (mShutdownLock) {
					// A native result above zero means the data loaded; zero or a negative value
					// is treated as failure.
					return NativeMethods.ExLoadTrackerData() > 0;
				}
			}

			protected override void OnPostExecute(bool result)
			{
				if (result) {
					curActivity.UpdateApplicationStatus(APPSTATUS_INITED);
					return;
				}

				AlertDialog dialogError = new AlertDialog.Builder(curActivity).Create();
				dialogError.SetButton((int) DialogButtonType.Positive, curActivity.GetString(Resource.String.button_close), (sender, args) => {
					curActivity.Finish();
				});
				dialogError.SetMessage(curActivity.GetString(Resource.String.failed_load_tracker));
				dialogError.Show();
			}
		}

		#endregion

		#region Private fields

		/// <summary>
		/// Rotation last seen by the code, starting at INVALID_SCREEN_ROTATION.
		/// </summary>
		private int mLastScreenRotation = INVALID_SCREEN_ROTATION;

		/// <summary>
		/// Current startup/camera stage; starts uninitialised, so OnResume and OnPause do nothing
		/// until QCAR init has begun.
		/// </summary>
		private int mAppStatus = APPSTATUS_UNINITED;

		/// <summary>
		/// Static, so it is shared by all instances and by the static task bodies, which reach it
		/// without an activity reference.
		/// </summary>
		private static object mShutdownLock = new object();


		/// <summary>
		/// QCAR init flags, static so the nested tasks can read them. Init sets them to QCAR.Gl20
		/// before the tasks or the GL view use them.
		/// </summary>
		private static int mQCARFlags = 0;

		GLutils.DrawableModel curModel;

		/// <summary>
		/// True while the user is building a custom target; the back key, the Home item and lesson
		/// preparation cancel the search instead of leaving the screen while it is set.
		/// </summary>
		bool isStateMakeTarget = false;

		bool isNoMoreInstruction = false;

		/// <summary>
		/// Back and Home finish the activity only when this is true; otherwise they are consumed
		/// and nothing happens.
		/// </summary>
		bool isEnableBack = false;

		bool isFoundTarget = false;

		private View mLoadingView = null;

		private GLSView mGlView;

		/// <summary>
		/// True while the camera view fills the screen and the side panels are hidden; toggled only
		/// by ARFullScreen and ARInWindow.
		/// </summary>
		private bool isFullScreen = false;

		private ARRenderer mRenderer;

		/// <summary>
		/// Tracks which camera is in use; OnMove mirrors drag deltas when this is false.
		/// </summary>
		private bool isBackCamera = true;

		private ARSlidingDrawer arPanel;

		private ARTargetIndicatorView markerIndicator;

		private IMenu menu;

		private IMenuItem itemMakeMarker;

		private IMenuItem itemIntegMarker;

		private int mScreenWidth = 0, mScreenHeight = 0;

		private InitQCARTask mInitQCARTask;

		private LoadTrackerTask mLoadTrackerTask;

		private bool mFlash = false;

		private JalleZo.Product curProduct;


		private RelativeLayout mainLayout;

		private RelativeLayout arGUILayout;

		private RelativeLayout arGLSurfaceLayout;

		private FrameLayout mInstructionMakeTarget;

		private ImageView resetButton;

		private FrameLayout mUIMakeTargetContainer;

		/// <summary>
		/// Last quality level reported for a custom target. Starting at 0 means a first report of 0
		/// causes no frame change.
		/// </summary>
		private int curQualityTarget = 0;

		private Drawable redFrame;

		private Drawable yellowFrame;

		private Drawable greenFrame;

		private TextView scaleIndicator;

		/// <summary>
		/// Scale remembered before the scale indicator snapped the model to 1x, so a second tap can
		/// restore it; defaults to 1.
		/// </summary>
		private float oldScale = 1.0f;

		private SimilarProductsFragment simProductsFragment;

		private ModelsFragment modelsFragment;

		private ProductInfoFragment infoFragment;

		private InteractiveLessonsManager lessonsManager;

		private LoadingDialog loadingDialog;

		private ScreenShotManager screenshotManager;

		private object sreenSync = new object();

		/// <summary>
		/// Set when a snapshot is requested and cleared in ReceivedScreenshot, so repeated menu
		/// taps start only one capture at a time.
		/// </summary>
		private bool isScreenInProcess = false;

		/// <summary>
		/// Display rotation at the last layout rearrangement; OnConfigurationChanged rebuilds the
		/// layout only when the rotation differs from this.
		/// </summary>
		private SurfaceOrientation curScreenOrientation;

		private DownloadingViewManager loadingManager;

		/// <summary>
		/// Read from the two_panes boolean resource; it picks between the tablet and phone layout
		/// paths across the class.
		/// </summary>
		private bool isBigScreen;

		/// <summary>
		/// Whether the view was already full screen when custom target building began, so accepting
		/// or cancelling returns to windowed mode only if OwnTarget had left it.
		/// </summary>
		private bool isWasFullScreen;

		private object Access = new object();

		/// <summary>
		/// Brings the screen into the state a named lesson expects before the lesson runs. Any
		/// active target search is cancelled first. The identifiers must match the lesson names
		/// exactly; an unknown name changes nothing beyond that cancel.
		/// </summary>
		public void PrepareUIForLesson(string lessonIdentifier)
		{
			if (isStateMakeTarget) {
				CancelSearchTarget ();
			}

			Notification notification;
			switch (lessonIdentifier) {
			case "Reset lesson":
				{
					ResetModel ();
				}
				break;
			case "Info phone lesson":
				{
					if (arPanel.IsOpened) {
						arPanel.Close ();
					}
				}
				break;
			case "Info tablet lesson":
				{
					if (isFullScreen) {
						ARInWindow ();
					}
				}
				break;
			case "Build target lesson":
				{
					if (isStateMakeTarget) {
						CancelSearchTarget ();
					}
				}
				break;
			case "Auto scale lesson":
				{
					// After fitting the model to the marker, a visible scale indicator is taken to
					// mean a target is tracked, so the lesson gets a target-found notification as
					// if tracking had just started.
					mRenderer.ScaleModelToFittMarker ();
					if (scaleIndicator.Visibility == Android.Views.ViewStates.Visible) {
						notification = new Notification (this, new TargetFoundedNotification ());
						NotificationCenterManager.Instance.PostNotification (TargetFoundedNotification.Name, notification);
					}
				}
				break;
			default:
				break;
			}
		}

		public GLutils.DrawableModel CurModel {
			get {
				return curModel;
			}
			set {
				curModel = value;
			}
		}

		#endregion

		#region Lifecycle

		/// <summary>
		/// Loads a native library by name and returns false instead of throwing when the library
		/// cannot be linked, after logging the error.
		/// </summary>
		private bool loadLibrary(string nameLib)
		{
			try
			{
				Java.Lang.JavaSystem.LoadLibrary(nameLib);
				return true;
			}
			catch (Java.Lang.UnsatisfiedLinkError ulle)
			{
				Log.Info("Error", "Error in loadLib!-" + ulle.Message);
				return false;
			}
		}

		/// <summary>
		/// Reads the full display size in pixels into mScreenWidth and mScreenHeight.
		/// </summary>
		private void StoreScreenDimensions()
		{
			DisplayMetrics metrics = new DisplayMetrics();
			WindowManager.DefaultDisplay.GetMetrics(metrics);
			mScreenWidth = metrics.WidthPixels;
			mScreenHeight = metrics.HeightPixels;
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Locks the activity to the orientation it was opened in, so later rotations are
			// handled by OnConfigurationChanged instead of restarting the activity.
			if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape) {
				RequestedOrientation = ScreenOrientation.Landscape;
			} else {
				RequestedOrientation = ScreenOrientation.Portrait;
			}

			SetContentView (Resource.Layout.ar_layout);

			isBigScreen = Resources.GetBoolean (Resource.Boolean.two_panes);

			curScreenOrientation = WindowManager.DefaultDisplay.Rotation;

			ShowBackArrow ();

			this.SetTitle (Resource.String.my_target);

			// The action bar starts hidden while the black loading view covers the screen.
			mActionBar.Hide ();

			loadingManager = new DownloadingViewManager (this, DownloadingViewManager.DownloadingViewManagerStyle.Black);
			loadingManager.SetDescText (Resource.String.loading_content);
			loadingManager.ShowLoadindView ();

			// The rest of startup runs on a separate thread so OnCreate returns quickly while the
			// loading view is shown.
			Thread thr = new Thread (Init);
			thr.Start ();
		}

		/// <summary>
		/// Second stage of startup, run on the worker thread started by OnCreate. It waits one
		/// second, looks up views, reads the product whose id arrived in the intent (0 if none was
		/// sent) and loads the button animations. It then posts the library loading and the
		/// remaining view setup to the main looper. That posted block ends by setting the status to
		/// APPSTATUS_INIT_APP, which starts the status chain.
		/// </summary>
		public void Init()
		{
			Thread.Sleep(1000);
			
			mainLayout = FindViewById<RelativeLayout>(Resource.Id.mainLayout);
			
			arGUILayout = FindViewById<RelativeLayout>(Resource.Id.info_panel);
			
			arGLSurfaceLayout = FindViewById<RelativeLayout>(Resource.Id.arGLSurfaceLayout);

			int idSelectedProduct = this.Intent.GetIntExtra ("Id selected product", 0);

			curProduct = JalleZo.Product.ReadSafe (idSelectedProduct);

			mUIMakeTargetContainer = FindViewById<FrameLayout>(Resource.Id.mUIMakeTargetContainer);
			
			mInstructionMakeTarget = FindViewById<FrameLayout>(Resource.Id.linear_instruction_make_target);

			scaleIndicator = FindViewById<TextView>(Resource.Id.scale_label);
			scaleIndicator.Click += OnClickScaleIndicator;

			mQCARFlags = QCAR.Gl20;

			hideAnimation = AnimationUtils.LoadAnimation (this, Resource.Animation.reset_button_hide);
			showAnimation = AnimationUtils.LoadAnimation (this, Resource.Animation.reset_button_show);
			// Both animation end handlers set the reset button's final visibility and release the
			// block flag; without them the button would stay locked after its first animation.
			hideAnimation.AnimationEnd += OnEndHideAnimation;
			showAnimation.AnimationEnd += OnEndShowAnimation;

			ImageView buttonResize = FindViewById<ImageView> (Resource.Id.resize_image);
			if (buttonResize != null) {
				buttonResize.Click += OnCLickResize;
			}

			// If the activity is already closing, nothing is posted, so the status never leaves
			// APPSTATUS_UNINITED and OnResume/OnPause stay no-ops.
			if (IsFinishing) {
				return;
			}

			InitPanel ();

			new Handler (this.MainLooper).Post (() => { 
				// QCAR is loaded before DraneNiaNative, which calls into it.
				loadLibrary("QCAR");
				loadLibrary("DraneNiaNative");


				// On a tablet in portrait, the product list container takes half the display
				// height.
				if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait && isBigScreen) {
					var productListContainer = FindViewById<RelativeLayout> (Resource.Id.surface_product_list_container);
					productListContainer.LayoutParameters.Height = WindowManager.DefaultDisplay.Height / 2;
				}

				arPanel = FindViewById<ARSlidingDrawer>(Resource.Id.drawer);
				
				if (arPanel != null) {
					arPanel.DrawerOpen += OpenedARPanel;
					arPanel.DrawerClose += ClosedARPanel;
				}
	
				InitInteractiveLesson();

				resetButton = FindViewById<ImageView>(Resource.Id.resetBtn);
				resetButton.Visibility = ViewStates.Invisible;
					
				// The reset button starts invisible; ShowResetButton fades it in after the first
				// gesture.
				resetButton.Click += OnClickResetChange;

				screenshotManager = new ScreenShotManager(this);
				
				UpdateApplicationStatus(APPSTATUS_INIT_APP);
			});
		}

		/// <summary>
		/// Tells the native side the current orientation and keeps the screen on while the camera
		/// runs.
		/// </summary>
		private void InitApplication()
		{
			UpdateActivityOrientation();

			this.Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
		}

		/// <summary>
		/// Maps the configuration orientation to the boolean the native side expects. Any
		/// orientation other than portrait, including an undefined one, is sent as landscape.
		/// </summary>
		private void UpdateActivityOrientation()
		{
			bool isPortrait = false;
			
			switch (Resources.Configuration.Orientation)
			{
			case Android.Content.Res.Orientation.Portrait:
				isPortrait = true;
				break;
			case Android.Content.Res.Orientation.Landscape:
				isPortrait = false;
				break;
			}
			
			ARActivity.NativeMethods.ExSetActivityPortraitMode(isPortrait);
		}

		/// <summary>
		/// Builds the drawing stack: a gesture overlay that sends touches back to this activity,
		/// and a GL surface with a 16-bit depth buffer and no stencil, translucent only if QCAR
		/// needs alpha. It also creates the renderer with its screenshot handler. The native side
		/// is told the GL view's size before the renderer is attached to the view.
		/// </summary>
		private void InitApplicationAR()
		{
			GestureView gestureView = new GestureView(this, this);
			FrameLayout parentFrame = FindViewById<FrameLayout>(Resource.Id.myCameraValueLayout);
			parentFrame.AddView(gestureView, parentFrame.LayoutParameters);

			int depthSize = 16;
			int stencilSize = 0;
			bool translucent = QCAR.RequiresAlpha();

			this.mGlView = new GLSView(this);
			mGlView.init(this, mQCARFlags, translucent, depthSize, stencilSize);

			mRenderer = new ARRenderer(this);
			mRenderer.Screenshot += ReceivedScreenshot;

			mRenderer.mActivity = this;
			this.FindViewById<FrameLayout>(Resource.Id.camPreviewValueLayout).AddView(mGlView);

			NativeMethods.ExInitApplicationNative(mGlView.Width, mGlView.Height);

			mGlView.SetRenderer(mRenderer);

		}

		/// <summary>
		/// Places the similar-products, models and product-info fragments into their containers in
		/// one transaction. Allowing state loss lets the commit succeed even if the activity state
		/// has already been saved.
		/// </summary>
		private void InitPanel()
		{
			var transaction = SupportFragmentManager.BeginTransaction ();
			simProductsFragment = new SimilarProductsFragment ();
			modelsFragment = new ModelsFragment ();
			infoFragment = new ProductInfoFragment ();

			transaction.Replace (Resource.Id.surface_product_list, simProductsFragment);
			transaction.Replace (Resource.Id.surface_models_list, modelsFragment);
			transaction.Replace (Resource.Id.ar_panel_info_container, infoFragment);

			transaction.CommitAllowingStateLoss ();
		}

		/// <summary>
		/// Before QCAR init has started there is nothing native to resume. A camera stopped by
		/// OnPause is restarted through the status chain, then QCAR and the GL view resume and the
		/// renderer reloads.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();

			if (mAppStatus < APPSTATUS_INIT_QCAR) {
				return;
			}
			
			if (mAppStatus == APPSTATUS_CAMERA_STOPPED) {
				UpdateApplicationStatus(APPSTATUS_CAMERA_RUNNING);
			}

			QCAR.OnResume();

			if (mGlView != null) {
				mGlView.OnResume();
				mRenderer.ReloadRender ();
			}
		}

		/// <summary>
		/// Mirrors OnResume: QCAR and the GL view pause, and a running camera (status 7 or 8) has
		/// rendering turned off and moves to CAMERA_STOPPED so OnResume can start it again. The
		/// flash is turned off so it is not left on while the screen is not shown.
		/// </summary>
		protected override void OnPause()
		{
			base.OnPause();

			if (mAppStatus < APPSTATUS_INIT_QCAR) {
				return;
			}

			QCAR.OnPause();

			if (mGlView != null) {
				mGlView.OnPause();
			}

			if (mAppStatus >= APPSTATUS_CAMERA_RUNNING) {
				if (mRenderer != null) {
					mRenderer.DisableRendering ();
				}
				
				UpdateApplicationStatus(APPSTATUS_CAMERA_STOPPED);
			}
			
			if (mFlash) {
				mFlash = false;
				ARActivity.NativeMethods.ExActivateFlash (mFlash);
			}
		}

		/// <summary>
		/// The lesson walkthrough starts only on first use. It is marked learned as soon as it
		/// starts, so leaving halfway through does not repeat it on the next visit.
		/// </summary>
		private void InitInteractiveLesson()
		{
			AppPreferences prefs = new AppPreferences ( this );
			lessonsManager = new InteractiveLessonsManager (this);
			if (!prefs.IsLessonsLearned ()) {
				lessonsManager.StartInteractive ();
				prefs.SetLessonsLearned ();
			}
		}

		/// <summary>
		/// Cancels any init or load task that has not finished so its post-execute step does not
		/// run against a destroyed activity, and detaches renderer delegates.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();

			if (mRenderer != null) {
				mRenderer.DeleteDelegates();
			}
			if (mInitQCARTask != null && mInitQCARTask.GetStatus() != AsyncTask.Status.Finished)
			{
				mInitQCARTask.Cancel(true);
				mInitQCARTask = null;
			}

			if (mLoadTrackerTask != null && mLoadTrackerTask.GetStatus() != AsyncTask.Status.Finished)
			{
				mLoadTrackerTask.Cancel(true);
				mLoadTrackerTask = null;
			}

			Java.Lang.JavaSystem.Gc();
		}

		// De-initialize QCAR
		public static void DeinitQCAR()
		{
			try {
				if (QCAR.IsInitialized)
				{
					NativeMethods.ExDestroyTrackerData();
					NativeMethods.ExDeinitTracker();
					MonoQCAR.QCAR.Deinit();
				}
				Java.Lang.JavaSystem.Gc();
			} catch (System.Exception) {

			}

		}

		/// <summary>
		/// Runs for the configuration changes declared on the activity, so the layout is rearranged
		/// by moving existing views instead of being inflated again. The rearranging runs only when
		/// the display rotation differs from curScreenOrientation; a keyboard change at the same
		/// rotation just updates the native orientation flag.
		/// </summary>
		public override void OnConfigurationChanged (Configuration config)
		{
			base.OnConfigurationChanged (config);

			UpdateActivityOrientation();

			if (curScreenOrientation != WindowManager.DefaultDisplay.Rotation) {
				if (isBigScreen) {
					// Tablet path: the product list buttons are detached from their parent and
					// reattached to the info panel container in landscape or to the panel handle
					// in portrait. A view must be removed from its old parent before AddView
					// accepts it.
					View fragListProducts = FindViewById (Resource.Id.surface_product_list_buttons);

					(fragListProducts.Parent as ViewGroup).RemoveView (fragListProducts);

					View container = FindViewById (Resource.Id.surface_product_list_container);

					FrameLayout containerInfoPanel = FindViewById<FrameLayout> (Resource.Id.info_panel_container);

					if (config.Orientation == Android.Content.Res.Orientation.Landscape) {

						containerInfoPanel.AddView (fragListProducts);

						FindViewById (Resource.Id.surface_product_list_container).Visibility = ViewStates.Gone;
						FindViewById<FrameLayout> (Resource.Id.info_panel_handle).Visibility = ViewStates.Gone;

						// The padded, transparent windowed look is restored only when not in full
						// screen, so rotating while full screen keeps the camera view full.
						if (!isFullScreen) {
							arGUILayout.SetPadding (10, 10, 10, 0);
							containerInfoPanel.Visibility = ViewStates.Visible;
							container.Visibility = ViewStates.Visible;
							FindViewById<FrameLayout> (Resource.Id.arPanelBar).SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.panel_back));
							FindViewById (Resource.Id.arPanelContent).SetBackgroundColor (Color.Transparent);
						}

						// In landscape the product list container gets a fixed 200 dp height; in
						// portrait it takes half the display height instead.
						container.LayoutParameters.Height = Converter.ConvertDpToPixel (200);

					} else {

						FindViewById<FrameLayout> (Resource.Id.info_panel_handle).AddView (fragListProducts);
						FindViewById<FrameLayout> (Resource.Id.info_panel_handle).Visibility = ViewStates.Visible;

						if (!isFullScreen) {
							container.Visibility = ViewStates.Visible;
							FindViewById<FrameLayout> (Resource.Id.arPanelBar).SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.panel_back));
							FindViewById (Resource.Id.arPanelContent).SetBackgroundColor (Color.Transparent);
						}

						containerInfoPanel.Visibility = ViewStates.Gone;

						FindViewById<FrameLayout> (Resource.Id.arPanelBar).SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.ar_in_window_panel_back));
						FindViewById (Resource.Id.arPanelContent).SetBackgroundColor (Color.Black);

						arGUILayout.SetPadding (0, 0, 0, 0);
						container.LayoutParameters.Height = WindowManager.DefaultDisplay.Height / 2;
					}

				} else {
					// Phone path: the models grid moves between a single-column list beside the
					// view in landscape and an auto-fit grid inside the info panel in portrait.
					// The column change is applied only on API level 9 and above.
					GridView galleryView = FindViewById<GridView> (Resource.Id.grid_models);

					(galleryView.Parent as ViewGroup).RemoveView (galleryView);

					FrameLayout containerModels = FindViewById<FrameLayout> (Resource.Id.surface_model_list_container);

					RelativeLayout containerModelButtons = FindViewById<RelativeLayout> (Resource.Id.info_panel_buttons);

					FrameLayout containerInfoPanel = FindViewById<FrameLayout> (Resource.Id.info_panel_container);

					if (config.Orientation == Android.Content.Res.Orientation.Landscape) {

						containerModelButtons.LayoutParameters.Height = 0;

						if ((int)Build.VERSION.SdkInt >= 9) {
							galleryView.SetNumColumns (1);
						} 
						containerModels.AddView (galleryView);
						containerModels.Visibility = ViewStates.Visible;

					} else {

						if ((int)Build.VERSION.SdkInt >= 9) {
							galleryView.SetNumColumns (GridView.AutoFit);
						} 
						containerModels.Visibility = ViewStates.Gone;

						containerInfoPanel.AddView (galleryView);
						containerModelButtons.LayoutParameters.Height = Converter.ConvertDpToPixel (200);
					}
					arPanel.RequestLayout ();
					simProductsFragment.ShowCurrentProductInList ();
				}
				// The make-target instruction is inflated again for the new orientation, and its
				// buttons are wired again because the new views replace the old ones.
				if (isStateMakeTarget && mInstructionMakeTarget.Visibility == Android.Views.ViewStates.Visible) {
					mInstructionMakeTarget.RemoveAllViews();
					var inflator = this.LayoutInflater;
					var child = inflator.Inflate(Resource.Layout.ar_make_target_instruction, null);
					mInstructionMakeTarget.AddView (child);

					Button btnCancel = FindViewById<Button>(Resource.Id.btn_i_cancel);
					btnCancel.Click += OnClickInstructionCancel;
					Button btnResume = FindViewById<Button>(Resource.Id.btn_i_resume);
					btnResume.Click += OnClickInstructionResume;
				}

				// Recorded last, so the next change is compared against the rotation this layout
				// was built for.
				curScreenOrientation = WindowManager.DefaultDisplay.Rotation;
			}
		}

		#endregion



		private void OpenedARPanel(object sender, EventArgs args) {
			if (lessonsManager.Active) {
				Notification notification = new Notification (this, new InfoPanelNotification ());
				NotificationCenterManager.Instance.PostNotification (InfoPanelNotification.Name, notification);
			}
		}

		private void ClosedARPanel(object sender, EventArgs args) {

		}

		/// <summary>
		/// Refreshes the models list for curProduct. If the models need updating, it shows the
		/// loading dialog, starts an async update and returns, and ResultUpdateModels continues
		/// from there. Otherwise it picks the fragment state from the model count. With exactly one
		/// model on a tablet the list is hidden. With none, the list shows not-updated, no model is
		/// loaded and a toast appears. For example, a Model3D product with two models shows the
		/// list and loads the first.
		/// </summary>
		private void UpdateModels() {
			if (ModelsUpdater.IsUpdateRequired (curProduct)) {

				if (loadingDialog == null) {
					loadingDialog = new LoadingDialog (this);
				}
				loadingDialog.Show (LoadingDialog.DialogState.UpdProduct);

				ModelsUpdater updater = new ModelsUpdater (curProduct);
				updater.UpdateComplete += ResultUpdateModels;

				updater.UpdateAsync ();
				return;
			}
			modelsFragment.Update (curProduct);
			modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.ShowModels);
			bool visible = true;
			// A model type not listed here leaves visible true, so the first model is still
			// requested.
			switch (curProduct.ModelType) {
			case ModelType.Model2D:
				if (curProduct.Models2D.Count == 1 && isBigScreen) {
					modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.DontShowModels);
				}
				if (curProduct.Models2D.Count == 0) {
					modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.ModelsNotUpdate);
					visible = false;
				}
				break;
			case ModelType.Model3D:
				if (curProduct.Models3D.Count == 1 && isBigScreen) {
					modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.DontShowModels);
				}
				if (curProduct.Models3D.Count == 0) {
					modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.ModelsNotUpdate);
					visible = false;
				}
				break;
			case ModelType.ModelPseudo3D:
				if (curProduct.ModelsPseudo3D.Count == 1 && isBigScreen) {
					modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.DontShowModels);
				}
				if (curProduct.ModelsPseudo3D.Count == 0) {
					modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.ModelsNotUpdate);
					visible = false;
				}
				break;
			default:
				break;
			}

			if (visible) {
				ChangeModel (FirstProductModel ());
			} else {
				Toast.MakeText (this, Resource.String.model_not_available, ToastLength.Short).Show ();
			}
		}

		private IModel FirstProductModel() {
			IModel model = this.modelsFragment.InitFirstProductModel ();
			return model;
		}

		/// <summary>
		/// Completion of the async model update, moved onto the UI thread because the updater may
		/// report from another thread. It repeats UpdateModels' count rules. On COMPLETE the dialog
		/// is advanced rather than dismissed, so PopulateAndShow reuses it for model preparation
		/// and ShowModel closes it. On failure any models already present are still shown, but the
		/// dialog is closed and an error toast appears.
		/// </summary>
		private void ResultUpdateModels(object sender, UpdaterResultEventArgs args) {
			RunOnUiThread (() => {
				modelsFragment.Update (curProduct);
				modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.ShowModels);
				bool bvisible = true;
				switch (curProduct.ModelType) {
				case ModelType.Model2D:
					if (curProduct.Models2D.Count == 1 && isBigScreen) {
						modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.DontShowModels);
					}
					if (curProduct.Models2D.Count == 0) {
						modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.ModelsNotUpdate);
						bvisible = false;
					}
					break;
				case ModelType.Model3D:
					if (curProduct.Models3D.Count == 1 && isBigScreen) {
						modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.DontShowModels);
					}
					if (curProduct.Models3D.Count == 0) {
						modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.ModelsNotUpdate);
						bvisible = false;
					}
					break;
				case ModelType.ModelPseudo3D:
					if (curProduct.ModelsPseudo3D.Count == 1 && isBigScreen) {
						modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.DontShowModels);
					}
					if (curProduct.ModelsPseudo3D.Count == 0) {
						modelsFragment.ChangeStateFragment (ModelsFragment.ModelsFragmentState.ModelsNotUpdate);
						bvisible = false;
					}
					break;
				default:
					break;
				}

				if (args.Code == UpdatersResult.COMPLETE) {
					loadingDialog.NextState ();
					if (bvisible) {
						ChangeModel (FirstProductModel ());
					} else {
						loadingDialog.Dismiss ();				
						loadingDialog = null;
						Toast.MakeText (this, Resource.String.model_not_available, ToastLength.Short).Show ();
					}
				} else {
					if (bvisible) {
						ChangeModel (FirstProductModel ());
					} 
					if (loadingDialog != null) {
						loadingDialog.Dismiss ();
						loadingDialog = null;
					}
					Toast.MakeText(this, Resource.String.model_updating_error_message, ToastLength.Short).Show();
				}

			});
		}

		//*****************Callbacks for surface*****************

		public void DownloadModels(object sender, EventArgs args) {
			// Reloads the product by id so model lists downloaded since the last read are seen
			// before the refresh.
			curProduct = JalleZo.Product.ReadSafe (curProduct.ProductID);
			UpdateModels ();
		}

		private void InitModel(IModel model) {
			PopulateAndShow(model);
		}

		/// <summary>
		/// Switches to another product. The current model and renderer state are cleared first so
		/// nothing of the old product is drawn while the new models load.
		/// </summary>
		public void ChangeProduct(Product newProduct) {
			curProduct = JalleZo.Product.ReadSafe (newProduct.ProductID);

			CurModel = null;

			mRenderer.ResetModel();
			mRenderer.DisableRendering();
			
			simProductsFragment.Update(newProduct);
			infoFragment.Update (newProduct);

			UpdateModels ();
		}

		/// <summary>
		/// The renderer is given no model before population starts, so the previous model is not
		/// drawn while the new one prepares.
		/// </summary>
		public void ChangeModel(IModel model) {		
			mRenderer.ChangeModel (null);
			InitModel (model);
		}

		//****************** Callback of the button ar_panel

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			// Keeps the menu and replaces the custom-marker item's view with the target indicator,
			// whose tap reports the tracking state in a toast.
			this.menu = menu;
			
			var inflater = this.SupportMenuInflater;
			inflater.Inflate(Resource.Menu.ar_menu, menu);
			
			var menuItem = menu.FindItem(Resource.Id.menu_customMarker);
			markerIndicator = new ARTargetIndicatorView(this);
			menuItem.SetActionView(markerIndicator);
			markerIndicator.Click += OnClickMarkerIndicator;
			
			itemMakeMarker = menu.FindItem (Resource.Id.menu_own_marker);
			
			return true;
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.menu_own_marker: {
					OwnTarget ();
					break;
				}
			case Resource.Id.menu_snapshot: {
					// A snapshot starts only when no capture is pending and the screenshot viewer
					// is closed; the flag is cleared in ReceivedScreenshot.
					if ((!isScreenInProcess) && (!screenshotManager.IsShowing())) {
						isScreenInProcess = true;
						
						MakeScreenshot();
					}
					break;
				}
			case Resource.Id.menu_download: {
					Downloadtarget();
					break;
				}
			// The Home arrow follows the same rules as the back key in OnKeyUp.
			case global::Android.Resource.Id.Home: {
					if (!isStateMakeTarget) {
						if (isEnableBack) {
							Finish ();
						}
					} else {
						CancelSearchTarget ();
					}
					break;
				}
			case Resource.Id.interactiveHelp: {
					if (!lessonsManager.Active) {
						lessonsManager.StartInteractive ();
					} else {
						lessonsManager.CloseInteractive();
					}
					break;
				}
			default:
				return false;
			}
			// Every handled item falls through to true; only unknown ids return false, so the base
			// handling sees them.
			return true;
		}

		#region Keycode handling

		public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
		{
			// Back is always consumed. While building a target it cancels the search; otherwise it
			// finishes only when isEnableBack is set.
			if (keyCode == Keycode.Back) {
				if (!isStateMakeTarget) {
					if (isEnableBack) {
						Finish ();
					}
				} else {
					CancelSearchTarget ();
				}
				return true;
			} else {
				return base.OnKeyUp (keyCode, e);
			}
		}



		#endregion

		#region UI Event handling of all kinds

		#region Resize
		public void ChangedTargetStatus(bool IsFound) {
			markerIndicator.ChangedTargetStatus (IsFound);
		}

		/// <summary>
		/// Shows a toast matching the indicator state; a state outside the three cases gives an
		/// empty message.
		/// </summary>
		private void OnClickMarkerIndicator(object sender, EventArgs args) {
			string msg = "";
			switch (markerIndicator.curMarkerIndicatorState) {
			case ARTargetIndicatorView.ARTargetIndicatorState.None:	
				msg = GetString (Resource.String.target_not_found);
				break;
			case ARTargetIndicatorView.ARTargetIndicatorState.Losted:
				msg = GetString (Resource.String.target_been_losted);
				break;
			case ARTargetIndicatorView.ARTargetIndicatorState.Founded:
				msg = GetString (Resource.String.target_founded);
				break;
			default:
				break;
			}
			Toast.MakeText (this, msg, ToastLength.Short).Show ();
		}
		#endregion
		#endregion

		#region Make Screenshot

		/// <summary>
		/// The capture is asynchronous; the image arrives later through the renderer's Screenshot
		/// event in ReceivedScreenshot.
		/// </summary>
		void MakeScreenshot()
		{
			mRenderer.GetScreenshotAsync ();
		}

		#endregion

		#region Make target

		private void IntegTarget() {
			mRenderer.SetUseIntegTarget ();
			Toast.MakeText (this, GetString (Resource.String.make_integral_target_message), ToastLength.Short).Show ();
		}

		/// <summary>
		/// Starts custom target building only if the renderer accepts the search. It records
		/// whether the view was already full screen before forcing full screen on tablets, so
		/// AcceptCurrentUserTarget and CancelSearchTarget can restore the windowed mode.
		/// </summary>
		private void OwnTarget () {
			bool searchStart = mRenderer.StartSearchTarget ();
			if (searchStart) {
				ChangeMakeTargetUI (true);
				if (isFullScreen) {
					isWasFullScreen = true;
				} else {
					isWasFullScreen = false;
				}

				if (isBigScreen) {
					ARFullScreen ();
				}

				if (lessonsManager.Active) {
					Notification notification = new Notification (this, new OnSelectBuildTargetMenuNotification ());
					NotificationCenterManager.Instance.PostNotification (OnSelectBuildTargetMenuNotification.Name, notification);
				}
			}
		}

		private void WithoutTarget()
		{
		}

		#region Callbacks for Make Custom Target

		/// <summary>
		/// Called with the quality of the candidate target, possibly off the UI thread, so the
		/// frame change is posted to the UI thread. It acts only when the value changes. Quality 3
		/// shows the green frame and counts as good; 2 shows yellow and any other value red, and
		/// both count as bad.
		/// </summary>
		public void ChangeQualityTargetView(int quality) {
			if (quality != curQualityTarget) {
				curQualityTarget = quality;
				RunOnUiThread (() => {
		          		var curFrame = FindViewById<ImageView>(Resource.Id.view_make_my_target);
						if (curFrame != null) {
							if (quality == 3) {
								curFrame.SetBackgroundDrawable (greenFrame);
								if (lessonsManager.Active) {
									Notification notification = new Notification (this, new GoodTargetNotification ());
									NotificationCenterManager.Instance.PostNotification (GoodTargetNotification.Name, notification);
								}
							} else {
								if (lessonsManager.Active) {
									Notification notification = new Notification (this, new BadTargetNotification ());
									NotificationCenterManager.Instance.PostNotification (BadTargetNotification.Name, notification);
								}
								if (quality == 2) {
									curFrame.SetBackgroundDrawable (yellowFrame);
								} else {
									curFrame.SetBackgroundDrawable (redFrame);
								}
							}
						}
				});
			}		
		}

		/// <summary>
		/// Accept current user target. 
		/// Create user current target as current target.
		/// </summary>
		public void AcceptCurrentUserTarget(object sender, EventArgs args) {
			// On success it leaves the make-target UI, resets the model parameters and returns to
			// windowed mode only if the view was windowed when the search began. On failure the
			// search UI stays and a toast reports the error.
			if (mRenderer.CreateUserTarget()) {
				ChangeMakeTargetUI(false);
				mRenderer.ResetModelParams(false);
				
				HideResetButton();

				if (isBigScreen && !isWasFullScreen) {
					ARInWindow ();
				}

				if (lessonsManager.Active) {
					Notification notification = new Notification (this, new TargetBuildedNotification ());
					NotificationCenterManager.Instance.PostNotification (TargetBuildedNotification.Name, notification);
				}
			}
			else {
				Toast.MakeText(this, Resource.String.create_target_error, ToastLength.Short).Show();
			}
		}

		/// <summary>
		/// Lesson listeners are notified before the UI changes. The windowed mode is restored under
		/// the same rule as acceptance, and the renderer's stop result is returned.
		/// </summary>
		public bool CancelSearchTarget() {
			if (lessonsManager.Active) {
				Notification notification = new Notification (this, new CancelBuildTargetNotification ());
				NotificationCenterManager.Instance.PostNotification (CancelBuildTargetNotification.Name, notification);
			}
			ChangeMakeTargetUI(false);

			if (isBigScreen && !isWasFullScreen) {
				ARInWindow ();
			}

			return mRenderer.StopSearchTarget ();
		}

		#endregion

		#region Callbacks for receive Screenshot

		/// <summary>
		/// Raised by the renderer with the captured image; work moves to the UI thread to show it
		/// in the screenshot manager with the product name, and to clear isScreenInProcess. An
		/// exception while posting is swallowed, which would leave the flag set.
		/// </summary>
		void ReceivedScreenshot (object sender, OnScreenshotArgs args)		
		{
			try {

				this.RunOnUiThread(() => {
					if (lessonsManager.Active) {
						Notification notification = new Notification (this, new OnSelectScreenshotNotification ());
						NotificationCenterManager.Instance.PostNotification (OnSelectScreenshotNotification.Name, notification);
					}
					
					screenshotManager.SetScreenShot(curProduct.Name, args.screenshot);
					
					isScreenInProcess = false;

				});

			} catch (System.Exception) {}
		}

		#endregion

		#endregion

		#region Insert model in AR context

		/// <summary>
		/// Caches populated models by their source model, so returning to a model skips population.
		/// The cache holds every model shown for the life of the activity.
		/// </summary>
		Dictionary <JalleZo.IModel, DrawableModel> drawableModelCache = new Dictionary<JalleZo.IModel, DrawableModel>();

		/// <summary>
		/// Gets a drawable for the model and shows it. On a cache hit it shows at once. Otherwise
		/// it reuses any open loading dialog, for example the one left by ResultUpdateModels, or
		/// opens one. A 3D model similar to a cached one starts as a copy of it; any other model
		/// starts from its database record. Population then runs asynchronously.
		/// </summary>
		protected void PopulateAndShow (JalleZo.IModel model) {

			if (drawableModelCache.ContainsKey(model)) {
				ShowModel(drawableModelCache[model]);
				return;
			}

			if (loadingDialog == null) {
				loadingDialog = new LoadingDialog (this);
				loadingDialog.Show (LoadingDialog.DialogState.PreparationModel);
			}

			var drawableModel = (DrawableModel) null;
			
			if (model.Type == ModelType.Model3D) {
				foreach (var pair in drawableModelCache) {
					if (model.IsSimilar(pair.Key)) {
						drawableModel = pair.Value.MakeCopy(model);
						break;										
					}
				}
			}
			
			if (drawableModel == null) {
				drawableModel = DrawableModel.FromDataBaseModel(model);
			}

			// Progress arrives as a fraction and is shown as a percent on the UI thread; 0.42
			// becomes 42.
			EventHandler<OnChangePopulationProgressEventArgs> handleOnChangePopulationProgress = (sender, e) => {

				this.RunOnUiThread(() => {
					if (loadingDialog != null) {
						loadingDialog.ChangeProgressPreparation((int)(e.PercentCompleted*100d));
					}
				});

			};

			// Declared as null first so the lambda can refer to itself and unsubscribe. Both
			// handlers are detached on completion so a copied or reused model does not keep firing
			// into this call.
			EventHandler<OnCompletePopulationEventArgs> handleOnCompletePopulation = null; handleOnCompletePopulation = (sender, e) => {
				drawableModel.OnChangePopulationProgress -= handleOnChangePopulationProgress;
				drawableModel.OnCompletePopulation -= handleOnCompletePopulation;

				// Only a successful population is cached; a failure resets the list selection and
				// closes the dialog so the user can pick again.
				if (e.Success) {
					this.RunOnUiThread(() => {
						this.drawableModelCache[model] = drawableModel;
						
						ShowModel(drawableModel);
					});
				} else {
					this.RunOnUiThread(() => {
						modelsFragment.ResetSelect ();
						modelsFragment.ChangeStateFragment(ModelsFragment.ModelsFragmentState.ShowModels);
						
						Toast.MakeText(this, Resource.String.model_inserting_error_message, ToastLength.Short).Show();
						loadingDialog.Dismiss ();
						loadingDialog = null;
					});
				}

			};
			
			drawableModel.OnChangePopulationProgress += handleOnChangePopulationProgress;
			drawableModel.OnCompletePopulation += handleOnCompletePopulation;
			drawableModel.PopulateAsync();

		}

		/// <summary>
		/// Ignored once the activity is finishing. The dialog closes and CurModel is set before
		/// ResetModel, because ResetModel works on curModel. The renderer gets the model after its
		/// transformations are reset, and the scale indicator then reflects the new scale.
		/// </summary>
		private void ShowModel(DrawableModel model) {
			if (!IsFinishing) {
				if (loadingDialog != null) {
					loadingDialog.Dismiss ();
					loadingDialog = null;
				}
				
				CurModel = model;

				ResetModel();

				mRenderer.ChangeModel (model);

				HideResetButton();
				OnModelScaleChanged();

				if (lessonsManager.Active) {
					Notification notification = new Notification (this, new OnResetModelNotification ());
					NotificationCenterManager.Instance.PostNotification (OnResetModelNotification.Name, notification);
				}
			}
		}

		public void UseDefaultRender() {
			this.mRenderer.SetUseDefaultRender (true);
		}


		#endregion

		#region  resetModel Button

		/// <summary>
		/// Hides and empties the make-target instruction panel.
		/// </summary>
		private void OnClickInstructionResume(object sender, EventArgs args) {
			isNoMoreInstruction = true;
			mInstructionMakeTarget.Visibility = Android.Views.ViewStates.Gone;
			mInstructionMakeTarget.RemoveAllViews ();
		}

		private void OnClickInstructionCancel(object sender, EventArgs args) {
			CancelSearchTarget();
		}

		/// <summary>
		/// The block flag keeps show and hide animations from overlapping. A request made while
		/// either is running is dropped, and the final visibility is set only in the end handler.
		/// For example, a hide request during the show animation is ignored, leaving the button
		/// visible.
		/// </summary>
		public void ShowResetButton() {
			if (resetButton.Visibility != ViewStates.Visible && !block) {
				block = true;
				resetButton.StartAnimation (showAnimation);
				showAnimation.StartNow ();
				(resetButton.Parent as View).Invalidate ();
			}
		}

		private void OnEndShowAnimation(object sender, EventArgs args) {
			resetButton.ClearAnimation ();
			showAnimation.Reset ();
			resetButton.Visibility = ViewStates.Visible;
			block = false;
		}

		public void HideResetButton() {
			if (resetButton.Visibility != ViewStates.Invisible && !block) {
				block = true;
				resetButton.StartAnimation (hideAnimation);
				hideAnimation.StartNow ();
			}
		}

		private void OnEndHideAnimation(object sender, EventArgs args) {
			resetButton.ClearAnimation ();
			hideAnimation.Reset ();
			resetButton.Visibility = ViewStates.Invisible;
			block = false;
		}

		private Animation hideAnimation;

		private Animation showAnimation;

		//calls when user press resetModel button. Calls ResetModel.
		private void OnClickResetChange(object sender, EventArgs args) {
			ResetModel ();
		}

		//Reset params of selected model: Scale, rotation and transtitions.
		private void ResetModel () {
			// Runs only for a visible model. In the default render state the scale returns to 1
			// before the marker fit; in other states the fit alone sets the scale. Rotation and
			// finger translation are then cleared.
			if (curModel != null &&  curModel.IsVisible) {
				if (mRenderer.state == ARRenderer.RenderState.DefaultRender) {
					curModel.Transformations.Scale = 1f;
				}

				mRenderer.ScaleModelToFittMarker ();
				
				curModel.Transformations.RotationAngleZ = 0;
				
				curModel.Transformations.ResetTranslation ();			

				HideResetButton ();

				if (lessonsManager.Active) {
					Notification notification = new Notification (this, new OnResetModelNotification ());
					NotificationCenterManager.Instance.PostNotification (OnResetModelNotification.Name, notification);
				}
			}
		}

		#endregion

		#region Download target to a Gallery

		/// <summary>
		/// Puts the bundled Target.jpg asset in the target folder so the user can print it. If the
		/// file is already there, only the toast and lesson notification run. Otherwise the copy
		/// and gallery notice run on a new thread, and the toast is posted back to the main looper
		/// afterwards.
		/// </summary>
		public void Downloadtarget()
		{
			
			string imagePath = System.IO.Path.Combine(Eldeto.Utils.FolderManager.GetInstance().GetTargetFolderPath(), "Target.jpg");

			Java.IO.File f = new Java.IO.File( imagePath );

			if (f.Exists ()) {

				Toast.MakeText (this, GetString (Resource.String.download_target_message, imagePath), ToastLength.Long).Show ();
				if (lessonsManager.Active) {
					Notification notification = new Notification (this, new TargetDownloadedNotification ());
					NotificationCenterManager.Instance.PostNotification (TargetDownloadedNotification.Name, notification);
				}

			} else {

				ThreadStart action = delegate {

					using (Stream source = this.Assets.Open("Target.jpg")) {
						using (FileStream destination = File.Create(imagePath)) {
							source.CopyTo (destination);
						}

						Eldeto.Utils.FolderManager.GetInstance().NotificationGallary(imagePath);
					}

					new Handler(this.MainLooper).Post(() => {
						Toast.MakeText (this, GetString (Resource.String.download_target_message, imagePath), ToastLength.Long).Show ();

						if (lessonsManager.Active) {
							Notification notification = new Notification (this, new TargetDownloadedNotification ());
							NotificationCenterManager.Instance.PostNotification (TargetDownloadedNotification.Name, notification);
						}
					});

				};

				new Thread(action).Start();
			}
		}

		#endregion

		#region Resize

		/// <summary>
		/// Shared by the reset button's show and hide animations; true while one of them is
		/// running.
		/// </summary>
		private bool block = false;

		/// <summary>
		/// Toggles between full-screen camera and windowed layout, and tells an active lesson the
		/// info panel changed.
		/// </summary>
		private void OnCLickResize(object sender, EventArgs args) {
			if (isFullScreen) {
				ARInWindow ();
			} else {
				ARFullScreen ();
			}

			if (lessonsManager.Active) {
				Notification notification = new Notification (this, new InfoPanelNotification ());
				NotificationCenterManager.Instance.PostNotification (InfoPanelNotification.Name, notification);
			}
		}


		/// <summary>
		/// Hides the info and product list containers and switches the resize icon to image level
		/// 1, then uses the dark edge-to-edge panel styling.
		/// </summary>
		private void ARFullScreen() {


			FindViewById (Resource.Id.info_panel_container).Visibility = ViewStates.Gone;
			FindViewById (Resource.Id.surface_product_list_container).Visibility = ViewStates.Gone;

			FindViewById<ImageView> (Resource.Id.resize_image).SetImageLevel (1);

			arGUILayout.SetPadding (0, 0, 0, 0);
			this.FindViewById(Resource.Id.arPanelBar).SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.ar_in_window_panel_back));
			this.FindViewById (Resource.Id.arPanelContent).SetBackgroundColor (Color.Black);

			isFullScreen = true;
		}

		/// <summary>
		/// In portrait only the product list and the icon level 0 are restored; the padded,
		/// transparent panel and the info container come back only in landscape.
		/// </summary>
		private void ARInWindow() {
			FindViewById (Resource.Id.surface_product_list_container).Visibility = ViewStates.Visible;
			FindViewById<ImageView> (Resource.Id.resize_image).SetImageLevel (0);

			if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape) {
				arGUILayout.SetPadding (10, 10, 10, 0);
				this.FindViewById<FrameLayout> (Resource.Id.arPanelBar).SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.panel_back));
				this.FindViewById (Resource.Id.arPanelContent).SetBackgroundColor (Color.Transparent);
				this.FindViewById (Resource.Id.info_panel_container).Visibility = Android.Views.ViewStates.Visible;
			}


			isFullScreen = false;
		}

		#endregion

		#region Change camera

		/// <summary>
		/// The flag flips only when the renderer reports a successful switch, so it stays in step
		/// with the camera actually in use.
		/// </summary>
		private void ChangeCamera()
		{
			if (mRenderer.ChangeCamera())
			{
				isBackCamera = !isBackCamera;
			}
		}

		#endregion

		#region RenderState notification
		/// <summary>
		/// Posted to the main looper because the renderer calls it from its own thread. The default
		/// state means no target is tracked, so the scale indicator hides; otherwise it shows.
		/// </summary>
		public void OnRenderStateChanged (bool isDefaultState) {
			new Handler(this.MainLooper).Post(() => { 
				if (isDefaultState) {
					scaleIndicator.Visibility = ViewStates.Invisible;
					if (lessonsManager.Active) {
						Notification notification = new Notification (this, new TargetLostedNotification ());
						NotificationCenterManager.Instance.PostNotification (TargetLostedNotification.Name, notification);
					}
				} else {
					scaleIndicator.Visibility = ViewStates.Visible;
					if (lessonsManager.Active) {
						Notification notification = new Notification (this, new TargetFoundedNotification ());
						NotificationCenterManager.Instance.PostNotification (TargetFoundedNotification.Name, notification);
					}
				}
			});
		}
		#endregion

		#region Scale indicator

		/// <summary>
		/// Toggles between real size and the remembered scale. At scale 2.5 a tap saves 2.5 and
		/// sets 1; the next tap restores 2.5. A tap at exactly 1 restores oldScale, which is 1 if
		/// nothing was saved. These notifications are posted whether or not a lesson is active.
		/// </summary>
		private void OnClickScaleIndicator(object sender, EventArgs args) {
			if ((CurModel != null) && (CurModel.IsVisible)) {

				if (CurModel.Transformations.Scale == 1.0f) {
					ChangeScaleIndicator (oldScale);
					CurModel.Transformations.Scale = oldScale;
					Notification notification = new Notification (this, new AutoScaleResetNotification ());
					NotificationCenterManager.Instance.PostNotification (AutoScaleResetNotification.Name, notification);
				} else {
					oldScale = CurModel.Transformations.Scale;
					ChangeScaleIndicator (1f);
					CurModel.Transformations.Scale = 1f;
					Notification notification = new Notification (this, new AutoScaleToRealNotification ());
					NotificationCenterManager.Instance.PostNotification (AutoScaleToRealNotification.Name, notification);
				}
			}
		}

		/// <summary>
		/// Assumes CurModel is set; ShowModel calls it only after assigning the model.
		/// </summary>
		public void OnModelScaleChanged() {
			ChangeScaleIndicator (CurModel.Transformations.Scale);
			if (lessonsManager.Active) {
				Notification notification = new Notification (this, new OnResetModelNotification ());
				NotificationCenterManager.Instance.PostNotification (OnResetModelNotification.Name, notification);
			}
		}

		/// <summary>
		/// Formatted with two decimals in the current culture and posted to the main looper, so it
		/// can be called from any thread; a scale of 1.5 shows as 1.50x.
		/// </summary>
		private void ChangeScaleIndicator(float scaleValue) {
			new Handler(this.MainLooper).Post(() => {
				scaleIndicator.Text = string.Format("{0:N2}x", scaleValue);
			});
		}

		#endregion

		#region Gesture view delegate
		/// <summary>
		/// Adds the drag delta to the model's finger position. With the front camera in matrix
		/// rendering, one axis is mirrored depending on rotation and device type. For example, a
		/// phone at Rotation0 turns (5, 3) into (5, -3), and a tablet at Rotation0 turns it into
		/// (-5, 3).
		/// </summary>
		public void OnMove(PointF delta)
		{
			float dx = delta.X;
			float dy = delta.Y;
			
			// A zero delta returns early, so it neither notifies a lesson nor shows the reset
			// button.
			if (dx == 0 && dy == 0) return;
			
			if ((CurModel != null) && (CurModel.IsVisible))
			{
				if (lessonsManager.Active) {
					Notification notification = new Notification (this, new MoveModelNotification (dx, dy));
					NotificationCenterManager.Instance.PostNotification (MoveModelNotification.Name, notification);
				}

				if (!isBackCamera && mRenderer.state == ARRenderer.RenderState.MatrixRender) {
					switch (WindowManager.DefaultDisplay.Rotation) {
					case SurfaceOrientation.Rotation0:
						if (isBigScreen) {
							dx = -dx;
						} else { 
							dy = -dy;
						}
						break;
					case SurfaceOrientation.Rotation90:
						if (isBigScreen) {
							dy = -dy;
						} else {
							dx = -dx;
						}
						break;
					case SurfaceOrientation.Rotation180:
						if (isBigScreen) {
							dx = -dx;
						} else {
							dy = -dy;
						}
						break;
					case SurfaceOrientation.Rotation270:
						if (isBigScreen) {
							dy = -dy;
						} else {
							dx = -dx;
						}
						break;
					}
				}

				PointF position = CurModel.Transformations.FingerPosition;
				CurModel.Transformations.FingerPosition = new PointF(position.X + dx, position.Y + dy);

				ShowResetButton();
			}
		}
		
		/// <summary>
		/// Scale multiplies, so two pinches of 2 and 1.5 turn 1 into 3. The indicator updates only
		/// while it is visible, that is while a target is tracked.
		/// </summary>
		public void OnScale(float factor)
		{
			if ((CurModel != null) && (CurModel.IsVisible))
			{

				CurModel.Transformations.Scale *= factor;


				if (scaleIndicator.Visibility == ViewStates.Visible) {
					ChangeScaleIndicator (CurModel.Transformations.Scale);
				}
				
				ShowResetButton();

				if (lessonsManager.Active) {
					Notification notification = new Notification (this, new ScaleModelNotification (factor));
					NotificationCenterManager.Instance.PostNotification (ScaleModelNotification.Name, notification);
				}
			}
		}

		/// <summary>
		/// Any single tap asks the native camera to autofocus; the tap point is not used.
		/// </summary>
		public void OnClick(PointF point) {
			ARActivity.NativeMethods.ExAutofocus ();
		}

		public void OnDoubleClick()
		{
		}

		/// <summary>
		/// Rotation accumulates in degrees around Z with no wrap, so two turns of 200 give 400.
		/// </summary>
		public void OnRotate(float degree)
		{
			if ((CurModel != null) && (CurModel.IsVisible))
			{
				CurModel.Transformations.RotationAngleZ += degree;

				if (lessonsManager.Active) {
					Notification notification = new Notification (this, new RotateModelNotification (degree));
					NotificationCenterManager.Instance.PostNotification (RotateModelNotification.Name, notification);
				}
				ShowResetButton();
			}
		}

		#endregion
	}
}
