/*
 * Forwards calls from managed code to a Java surface-management object through JNI, and lets Java
 * call back into managed overrides. Each wrapper method looks up its Java method ID on first use,
 * caches it in a static field, and invokes it on the Java object held in Handle. For the other
 * direction, each virtual method has a Get...Handler named in its Register attribute. That handler
 * supplies a cached delegate to an n_ method, which Java invokes. The n_ method turns the raw
 * handles back into managed objects and calls the virtual method, so a managed subclass's override
 * answers Java callers. Every ID, class and delegate cache is static and shared by all instances.
 */
using System;
using Android.Runtime;

namespace PL {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='SurfaceManager']"
	[global::Android.Runtime.Register ("com/qualcomm/ar/pl/SurfaceManager", DoNotGenerateAcw=true)]
	public class SurfaceManager : global::Java.Lang.Object {
		/// <summary>
		/// Filled in by FindClass on the first read of class_ref; later reads pass the stored
		/// handle back, so the class lookup is not repeated.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/ar/pl/SurfaceManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own implementation the wrapper methods call directly when the
		/// managed object is a subclass rather than exactly SurfaceManager.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SurfaceManager); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI reference or only borrows it.
		/// </summary>
		protected SurfaceManager (IntPtr javaReference, JniHandleOwnership transfer) 
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java no-argument constructor, used only when the exact SurfaceManager
		/// type is being constructed.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public SurfaceManager ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is already bound to this instance,
			// so creating another would leave one wrapper with two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created from its own Java type so that Java calls to its
			// overridden methods reach the managed overrides; using the base constructor ID would
			// create a plain SurfaceManager instead.
			if (GetType () != typeof (SurfaceManager)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Start sets the handle before Finish runs the Java constructor, so Handle is already
			// valid while that constructor executes; TransferLocalRef makes the wrapper own the
			// returned reference.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Static cache of the callback delegate; the ID field below caches the Java method ID and
		/// is filled on the first call.
		/// </summary>
		static Delegate cb_addCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_;
		static IntPtr id_addCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_;
		[Register ("addCameraSurface", "(Lcom/qualcomm/ar/pl/CameraPreview$CameraCacheInfo;)Z", "GetAddCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_Handler")]
		public virtual bool AddCameraSurface (PL.CameraPreview.CameraCacheInfo p0)
		{
			if (id_addCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_ == IntPtr.Zero)
				id_addCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_ = JNIEnv.GetMethodID (class_ref, "addCameraSurface", "(Lcom/qualcomm/ar/pl/CameraPreview$CameraCacheInfo;)Z");
			// An exact SurfaceManager uses an ordinary virtual call. For a subclass, a virtual
			// call would be dispatched by Java back to the managed override, and an override
			// calling base would loop. The nonvirtual call on ThresholdClass runs the Java
			// implementation instead, and looks up its method ID on every call rather than caching
			// it.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_addCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addCameraSurface", "(Lcom/qualcomm/ar/pl/CameraPreview$CameraCacheInfo;)Z"), new JValue (p0));
		}

		/// <summary>
		/// Returns the delegate Java binds to addCameraSurface, creating it on the first request
		/// and reusing it after that.
		/// </summary>
		static Delegate GetAddCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_Handler ()
		{
			if (cb_addCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_ == null)
				cb_addCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_);
			return cb_addCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_;
		}

		/// <summary>
		/// Called from Java. Both handles are borrowed from the JNI call, hence DoNotTransfer.
		/// Because __this resolves to the managed instance, the virtual call reaches any override.
		/// </summary>
		static bool n_AddCameraSurface_Lcom_qualcomm_ar_pl_CameraPreview_CameraCacheInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::PL.SurfaceManager __this = global::Java.Lang.Object.GetObject<global::PL.SurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::PL.CameraPreview.CameraCacheInfo p0 = global::Java.Lang.Object.GetObject<global::PL.CameraPreview.CameraCacheInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddCameraSurface (p0);
			return __ret;
		}

		/// <summary>
		/// Same delegate and method-ID caching as AddCameraSurface, for a method with no arguments
		/// and no result.
		/// </summary>
		static Delegate cb_requestRender;
		static IntPtr id_requestRender;
		[Register ("requestRender", "()V", "GetRequestRenderHandler")]
		public virtual void RequestRender ()
		{
			if (id_requestRender == IntPtr.Zero)
				id_requestRender = JNIEnv.GetMethodID (class_ref, "requestRender", "()V");
			// Same rule as AddCameraSurface: a virtual call for the exact type, and a nonvirtual
			// call for a subclass to avoid re-entering the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_requestRender);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestRender", "()V"));
		}

		/// <summary>
		/// Builds the n_RequestRender delegate once and hands the cached copy back on later
		/// requests.
		/// </summary>
		static Delegate GetRequestRenderHandler ()
		{
			if (cb_requestRender == null)
				cb_requestRender = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RequestRender);
			return cb_requestRender;
		}

		/// <summary>
		/// The Java-side entry; it looks up the managed instance for the borrowed handle and runs
		/// its possibly overridden RequestRender.
		/// </summary>
		static void n_RequestRender (IntPtr jnienv, IntPtr native__this)
		{
			global::PL.SurfaceManager __this = global::Java.Lang.Object.GetObject<global::PL.SurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestRender ();
		}

		static Delegate cb_retrieveGLSurfaceView;
		static IntPtr id_retrieveGLSurfaceView;
		[Register ("retrieveGLSurfaceView", "()Z", "GetRetrieveGLSurfaceViewHandler")]
		public virtual bool RetrieveGLSurfaceView ()
		{
			if (id_retrieveGLSurfaceView == IntPtr.Zero)
				id_retrieveGLSurfaceView = JNIEnv.GetMethodID (class_ref, "retrieveGLSurfaceView", "()Z");
			// The boolean result comes straight from whichever Java implementation the dispatch
			// rule selects.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_retrieveGLSurfaceView);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "retrieveGLSurfaceView", "()Z"));
		}

		/// <summary>
		/// Lazily creates and caches the delegate that routes Java calls into
		/// n_RetrieveGLSurfaceView.
		/// </summary>
		static Delegate GetRetrieveGLSurfaceViewHandler ()
		{
			if (cb_retrieveGLSurfaceView == null)
				cb_retrieveGLSurfaceView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RetrieveGLSurfaceView);
			return cb_retrieveGLSurfaceView;
		}

		/// <summary>
		/// Returns the managed override's result to Java unchanged.
		/// </summary>
		static bool n_RetrieveGLSurfaceView (IntPtr jnienv, IntPtr native__this)
		{
			global::PL.SurfaceManager __this = global::Java.Lang.Object.GetObject<global::PL.SurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RetrieveGLSurfaceView ();
		}

		/// <summary>
		/// Caches for the one method here that both takes and returns a boolean.
		/// </summary>
		static Delegate cb_setEnableRenderWhenDirty_Z;
		static IntPtr id_setEnableRenderWhenDirty_Z;
		[Register ("setEnableRenderWhenDirty", "(Z)Z", "GetSetEnableRenderWhenDirty_ZHandler")]
		public virtual bool SetEnableRenderWhenDirty (bool p0)
		{
			if (id_setEnableRenderWhenDirty_Z == IntPtr.Zero)
				id_setEnableRenderWhenDirty_Z = JNIEnv.GetMethodID (class_ref, "setEnableRenderWhenDirty", "(Z)Z");
			// p0 is passed as a JNI boolean; the returned boolean is whatever the selected Java
			// implementation reports.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_setEnableRenderWhenDirty_Z, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableRenderWhenDirty", "(Z)Z"), new JValue (p0));
		}

		/// <summary>
		/// Delegate type Func&lt;IntPtr, IntPtr, bool, bool&gt; matches the JNI environment, this
		/// handle, the boolean argument and the boolean result.
		/// </summary>
		static Delegate GetSetEnableRenderWhenDirty_ZHandler ()
		{
			if (cb_setEnableRenderWhenDirty_Z == null)
				cb_setEnableRenderWhenDirty_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_SetEnableRenderWhenDirty_Z);
			return cb_setEnableRenderWhenDirty_Z;
		}

		/// <summary>
		/// The boolean argument arrives already converted, so only the object handle needs
		/// resolving before the virtual call.
		/// </summary>
		static bool n_SetEnableRenderWhenDirty_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::PL.SurfaceManager __this = global::Java.Lang.Object.GetObject<global::PL.SurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetEnableRenderWhenDirty (p0);
		}

	}
}
