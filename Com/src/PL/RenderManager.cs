/*
 * Exposes a Java render-manager class to .NET through JNI. Each managed member looks up its Java
 * method ID once, keeps it in a static field and calls it on the Java object behind Handle.
 * ThresholdType and ThresholdClass decide whether that call is virtual or nonvirtual. The n_
 * methods and their Get…Handler methods run the other way, letting Java reach managed overrides
 * through cached delegates. Handle is set by a constructor and must exist before any member is
 * used, and the two nested runnables only forward Run to their Java peers.
 */
using System;

using Android.Runtime;

namespace PL
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='RenderManager']"
	[global::Android.Runtime.Register("com/qualcomm/ar/pl/RenderManager", DoNotGenerateAcw=true)]
	public class RenderManager : global::Java.Lang.Object {

		/// <summary>
		/// JNIEnv.FindClass fills this on first use of class_ref through the ref argument, so later
		/// reads reuse it; it is static and shared by every instance.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/ar/pl/RenderManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Compared with GetType() in each member to tell a plain RenderManager from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RenderManager); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
		/// takes over the given reference.
		/// </summary>
		protected RenderManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// ID of the Java constructor taking a SurfaceManager, looked up lazily on the first
		/// exact-type construction below.
		/// </summary>
		static IntPtr id_ctor_Lcom_qualcomm_ar_pl_SurfaceManager_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='RenderManager']/constructor[@name='RenderManager' and count(parameter)=1 and parameter[1][@type='com.qualcomm.ar.pl.SurfaceManager']]"
		[Register (".ctor", "(Lcom/qualcomm/ar/pl/SurfaceManager;)V", "")]
		public RenderManager (global::PL.SurfaceManager p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so creating
			// another one here would replace it.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java instance is created from the subclass's own Java
			// type by signature, so Java calls on it can reach the subclass's overrides.
			if (GetType () != typeof (RenderManager)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/qualcomm/ar/pl/SurfaceManager;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split in two so that Handle is already set before the Java
				// constructor runs. Any callback into managed code during that constructor can
				// then find this wrapper.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/qualcomm/ar/pl/SurfaceManager;)V", new JValue (p0));
				return;
			}

			// For exact RenderManager the cached constructor ID of this class is used directly.
			if (id_ctor_Lcom_qualcomm_ar_pl_SurfaceManager_ == IntPtr.Zero)
				id_ctor_Lcom_qualcomm_ar_pl_SurfaceManager_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/qualcomm/ar/pl/SurfaceManager;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_qualcomm_ar_pl_SurfaceManager_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_qualcomm_ar_pl_SurfaceManager_, new JValue (p0));
		}

		/// <summary>
		/// Cached ID of getRenderMode, filled on the first read of RenderMode.
		/// </summary>
		static IntPtr id_getRenderMode;

		/// <summary>
		/// Delegate handed to Java for getRenderMode, kept in a static field so it stays reachable
		/// while Java holds it.
		/// </summary>
		static Delegate cb_getRenderMode;
		public virtual int RenderMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='RenderManager']/method[@name='getRenderMode' and count(parameter)=0]"
			[Register ("getRenderMode", "()I", "GetGetRenderModeHandler")]
			get {
				if (id_getRenderMode == IntPtr.Zero)
					id_getRenderMode = JNIEnv.GetMethodID (class_ref, "getRenderMode", "()I");
				// If a subclass overrides RenderMode and calls base, GetType() differs from
				// ThresholdType, so the Java method is called nonvirtually. A virtual call would
				// dispatch back into the override and loop. The nonvirtual branch looks up its
				// method ID on every call rather than caching it.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getRenderMode);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRenderMode", "()I"));
			}
		}

		/// <summary>
		/// Java calls this for getRenderMode; it finds the managed wrapper for native__this without
		/// taking ownership of the reference and reads RenderMode, which runs any managed override.
		/// </summary>
		static int n_GetRenderMode (IntPtr jnienv, IntPtr native__this)
		{
			global::PL.RenderManager __this = global::Java.Lang.Object.GetObject<global::PL.RenderManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RenderMode;
		}

		/// <summary>
		/// Named in the Register attribute above. It builds the delegate once and returns the same
		/// instance on later calls.
		/// </summary>
		static Delegate GetGetRenderModeHandler ()
		{
			if (cb_getRenderMode == null)
				cb_getRenderMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRenderMode);
			return cb_getRenderMode;
		}

		static IntPtr id_requestRender;

		static Delegate cb_requestRender;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='RenderManager']/method[@name='requestRender' and count(parameter)=0]"
		[Register ("requestRender", "()Z", "GetRequestRenderHandler")]
		public virtual unsafe bool RequestRender ()
		{
			// Same pattern as RenderMode: a lazy ID lookup, then a virtual or nonvirtual call
			// chosen by the exact type. The Java boolean result is returned unchanged.
			if (id_requestRender == IntPtr.Zero)
				id_requestRender = JNIEnv.GetMethodID (class_ref, "requestRender", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_requestRender);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestRender", "()Z"));
		}

		/// <summary>
		/// Java-to-managed path for requestRender, routed to RequestRender so managed overrides
		/// take effect.
		/// </summary>
		static bool n_RequestRender (IntPtr jnienv, IntPtr native__this)
		{
			global::PL.RenderManager __this = global::Java.Lang.Object.GetObject<global::PL.RenderManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequestRender ();
		}

		static Delegate GetRequestRenderHandler ()
		{
			if (cb_requestRender == null)
				cb_requestRender = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RequestRender);
			return cb_requestRender;
		}

		/// <summary>
		/// Cached ID for the (ZII)Z overload, which takes a boolean and two ints and returns a
		/// boolean.
		/// </summary>
		static IntPtr id_setRenderFpsLimits_ZII;

		static Delegate cb_setRenderFpsLimits_ZII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='RenderManager']/method[@name='setRenderFpsLimits' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setRenderFpsLimits", "(ZII)Z", "GetSetRenderFpsLimits_ZIIHandler")]
		public virtual unsafe bool SetRenderFpsLimits (bool p0, int p1, int p2)
		{
			// p0, p1 and p2 are wrapped as JValues in the order the signature lists them. Changing
			// that order would misalign the JNI arguments.
			if (id_setRenderFpsLimits_ZII == IntPtr.Zero)
				id_setRenderFpsLimits_ZII = JNIEnv.GetMethodID (class_ref, "setRenderFpsLimits", "(ZII)Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_setRenderFpsLimits_ZII, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRenderFpsLimits", "(ZII)Z"), new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Receives the three Java arguments already converted to bool and int and passes them to
		/// SetRenderFpsLimits in the same order.
		/// </summary>
		static bool n_SetRenderFpsLimits_ZII (IntPtr jnienv, IntPtr native__this, bool p0, int p1, int p2)
		{
			global::PL.RenderManager __this = global::Java.Lang.Object.GetObject<global::PL.RenderManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetRenderFpsLimits (p0, p1, p2);
		}

		static Delegate GetSetRenderFpsLimits_ZIIHandler ()
		{
			if (cb_setRenderFpsLimits_ZII == null)
				cb_setRenderFpsLimits_ZII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, int, bool>) n_SetRenderFpsLimits_ZII);
			return cb_setRenderFpsLimits_ZII;
		}

		static IntPtr id_setRenderMode_I;

		static Delegate cb_setRenderMode_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='RenderManager']/method[@name='setRenderMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setRenderMode", "(I)Z", "GetSetRenderMode_IHandler")]
		public virtual unsafe bool SetRenderMode (int p0)
		{
			// Single-int variant of the same pattern; the int is passed through with no range
			// check on this side.
			if (id_setRenderMode_I == IntPtr.Zero)
				id_setRenderMode_I = JNIEnv.GetMethodID (class_ref, "setRenderMode", "(I)Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_setRenderMode_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRenderMode", "(I)Z"), new JValue (p0));
		}

		/// <summary>
		/// Routes Java's setRenderMode call to the managed SetRenderMode, including any override.
		/// </summary>
		static bool n_SetRenderMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::PL.RenderManager __this = global::Java.Lang.Object.GetObject<global::PL.RenderManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetRenderMode (p0);
		}

		static Delegate GetSetRenderMode_IHandler ()
		{
			if (cb_setRenderMode_I == null)
				cb_setRenderMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetRenderMode_I);
			return cb_setRenderMode_I;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='RenderManager.FixedFrameRateRunner']"
		[global::Android.Runtime.Register ("com/qualcomm/ar/pl/RenderManager$FixedFrameRateRunner", DoNotGenerateAcw=true)]
		public sealed class FixedFrameRateRunner : global::Java.Lang.Object, global::Java.Lang.IRunnable {

			/// <summary>
			/// Separate from the outer class's handle, because the nested Java class is a distinct
			/// class with its own reference.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/qualcomm/ar/pl/RenderManager$FixedFrameRateRunner", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FixedFrameRateRunner); }
			}

			/// <summary>
			/// The only constructor is internal and wraps an existing Java object, so instances
			/// come from the runtime rather than from new Java objects created here.
			/// </summary>
			internal FixedFrameRateRunner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='RenderManager.FixedFrameRateRunner']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "")]
			public void Run ()
			{
				// The class is sealed, so there is no managed subclass to guard against and Run
				// always makes a virtual call with the cached ID.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				JNIEnv.CallVoidMethod (Handle, id_run);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='RenderManager.RenderRequestWatcher']"
		[global::Android.Runtime.Register ("com/qualcomm/ar/pl/RenderManager$RenderRequestWatcher", DoNotGenerateAcw=true)]
		public sealed class RenderRequestWatcher : global::Java.Lang.Object, global::Java.Lang.IRunnable {

			/// <summary>
			/// Class reference for this nested Java class, cached independently of the outer class
			/// and of FixedFrameRateRunner.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/qualcomm/ar/pl/RenderManager$RenderRequestWatcher", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RenderRequestWatcher); }
			}

			/// <summary>
			/// As with FixedFrameRateRunner, this internal constructor only wraps a Java object
			/// that already exists.
			/// </summary>
			internal RenderRequestWatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='RenderManager.RenderRequestWatcher']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "")]
			public void Run ()
			{
				// Same as FixedFrameRateRunner.Run: a lazy ID lookup, then a virtual void call on
				// the wrapped Java object.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				JNIEnv.CallVoidMethod (Handle, id_run);
			}

		}

	}
}
