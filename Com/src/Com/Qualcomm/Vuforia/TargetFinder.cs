/*
 * Wraps the Java TargetFinder class for managed code: each member resolves a JNI method or field
 * ID once, caches it in a static field, and forwards the call to the Java object behind Handle.
 * Calls run from managed code into Java through the public members. Calls from Java into managed
 * code go through the n_ callbacks, which the Get*Handler methods expose as delegates named in
 * each Register attribute, so a managed subclass's overrides can be reached from Java. All members
 * share the class handle from class_ref. Every instance method and property except SwigCMemOwn
 * chooses virtual or non-virtual dispatch by comparing GetType() with ThresholdType.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/TargetFinder", DoNotGenerateAcw=true)]
	public class TargetFinder : global::Java.Lang.Object {
		/// <summary>
		/// Cache slot for the Java class reference. The first class_ref read fills it through the
		/// ref argument, and later reads reuse it, so the lookup by class name is done once rather
		/// than on every call.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup, static call and field-ID lookup below goes through this
		/// property, so the class must resolve before any of them can work.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/TargetFinder", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are the pair each instance member checks. When the
		/// runtime type equals ThresholdType, the call goes virtually through the cached ID.
		/// Otherwise it is made non-virtually against ThresholdClass, so the Java TargetFinder
		/// implementation runs instead of dispatching back into a managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returning exactly TargetFinder means any managed subclass fails the GetType() ==
		/// ThresholdType test. For example, a subclass override that calls base.Stop() takes the
		/// non-virtual branch, so Java runs its own stop rather than re-entering the override
		/// through n_Stop and recursing.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TargetFinder); }
		}


		/// <summary>
		/// Wraps a Java object that already exists, and no Java constructor runs. transfer tells
		/// the base class how to treat the given reference. This is the constructor GetObject
		/// relies on when it must build a new wrapper for a handle, as in the n_ callbacks and the
		/// object-returning calls.
		/// </summary>
		protected TargetFinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI ID of the Java constructor taking a long and a boolean. Only the non-subclass path
		/// uses it, and that path resolves it on first use.
		/// </summary>
		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/constructor[@name='TargetFinder' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected TargetFinder (long p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero only when this object was bound to a Java instance before
			// the body ran. Returning keeps that binding and skips creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java peer of its own type rather than plain TargetFinder.
			// Creation therefore goes by the managed Type, so the runtime picks the matching Java
			// class and finds its constructor by the "(JZ)V" signature.
			if (GetType () != typeof (TargetFinder)) {
				// StartCreateInstance allocates the Java object and returns a local reference.
				// TransferLocalRef hands that reference to SetHandle, which keeps its own
				// reference and releases the local one.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor on the handle already stored,
				// passing p0 as a long and p1 as a boolean. Splitting allocate from construct
				// means Handle is valid before the Java constructor could call back into managed
				// code.
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// Plain TargetFinder path: the constructor ID is looked up on class_ref only on first
			// use and is reused by every later instance.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			// Same two-step creation as the subclass branch, but by class reference and cached
			// constructor ID instead of by managed type.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate used when Java calls getInitState on a managed peer. It stays null until
		/// GetGetInitStateHandler first runs, and is then shared by all instances.
		/// </summary>
		static Delegate cb_getInitState;
#pragma warning disable 0169
		static Delegate GetGetInitStateHandler ()
		{
			// Wraps n_GetInitState for calls arriving from Java. The wrapper is built once and
			// kept in cb_getInitState.
			if (cb_getInitState == null)
				cb_getInitState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetInitState);
			return cb_getInitState;
		}

		/// <summary>
		/// Entry point when Java calls getInitState. jnienv and native__this arrive as raw
		/// pointers, and the int returned here goes back to Java unchanged.
		/// </summary>
		static int n_GetInitState (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this is borrowed from the JNI call frame, so
			// the wrapper found or created for it must not free that reference.
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual InitState, so a subclass override supplies the answer. If that
			// override calls base, the non-virtual branch below reaches Java's own method.
			return __this.InitState;
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI ID for getInitState with signature ()I, resolved against class_ref on the first
		/// read.
		/// </summary>
		static IntPtr id_getInitState;
		public virtual unsafe int InitState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='getInitState' and count(parameter)=0]"
			[Register ("getInitState", "()I", "GetGetInitStateHandler")]
			get {
				// The ID is stored once and reused. Only the virtual branch uses it; the
				// non-virtual branch looks the method up on ThresholdClass on every call.
				if (id_getInitState == IntPtr.Zero)
					id_getInitState = JNIEnv.GetMethodID (class_ref, "getInitState", "()I");
				// Example: on a plain TargetFinder, GetType() equals ThresholdType, so
				// CallIntMethod dispatches virtually. On a subclass instance the test fails, and
				// CallNonvirtualIntMethod invokes the TargetFinder version directly.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getInitState);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInitState", "()I"));
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed isRequesting calls. The Func&lt;IntPtr, IntPtr, bool&gt;
		/// shape is the ()Z signature with the env and this pointers added in front.
		/// </summary>
		static Delegate cb_isRequesting;
#pragma warning disable 0169
		/// <summary>
		/// Builds the isRequesting delegate lazily. It is named by the Register attribute on
		/// IsRequesting.
		/// </summary>
		static Delegate GetIsRequestingHandler ()
		{
			if (cb_isRequesting == null)
				cb_isRequesting = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRequesting);
			return cb_isRequesting;
		}

		/// <summary>
		/// The managed IsRequesting value, from a subclass override if there is one, goes back to
		/// Java as its boolean result.
		/// </summary>
		static bool n_IsRequesting (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRequesting;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for isRequesting, signature ()Z.
		/// </summary>
		static IntPtr id_isRequesting;
		public virtual unsafe bool IsRequesting {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='isRequesting' and count(parameter)=0]"
			[Register ("isRequesting", "()Z", "GetIsRequestingHandler")]
			get {
				if (id_isRequesting == IntPtr.Zero)
					id_isRequesting = JNIEnv.GetMethodID (class_ref, "isRequesting", "()Z");
				// CallBooleanMethod and its non-virtual counterpart convert the Java boolean to a
				// managed bool. Which one runs follows the ThresholdType test.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isRequesting);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRequesting", "()Z"));
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed getNumImageTargets calls, created on first request.
		/// </summary>
		static Delegate cb_getNumImageTargets;
#pragma warning disable 0169
		static Delegate GetGetNumImageTargetsHandler ()
		{
			if (cb_getNumImageTargets == null)
				cb_getNumImageTargets = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumImageTargets);
			return cb_getNumImageTargets;
		}

		/// <summary>
		/// Hands Java the managed NumImageTargets value, so a subclass override is what Java sees.
		/// </summary>
		static int n_GetNumImageTargets (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumImageTargets;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for getNumImageTargets, signature ()I.
		/// </summary>
		static IntPtr id_getNumImageTargets;
		public virtual unsafe int NumImageTargets {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='getNumImageTargets' and count(parameter)=0]"
			[Register ("getNumImageTargets", "()I", "GetGetNumImageTargetsHandler")]
			get {
				if (id_getNumImageTargets == IntPtr.Zero)
					id_getNumImageTargets = JNIEnv.GetMethodID (class_ref, "getNumImageTargets", "()I");
				// The int comes from Java on every read. Nothing is stored on the managed side.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getNumImageTargets);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumImageTargets", "()I"));
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed getResultCount calls, created on first request.
		/// </summary>
		static Delegate cb_getResultCount;
#pragma warning disable 0169
		static Delegate GetGetResultCountHandler ()
		{
			if (cb_getResultCount == null)
				cb_getResultCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetResultCount);
			return cb_getResultCount;
		}

		/// <summary>
		/// Returns the managed ResultCount, so Java observes any override.
		/// </summary>
		static int n_GetResultCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResultCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for getResultCount, signature ()I.
		/// </summary>
		static IntPtr id_getResultCount;
		public virtual unsafe int ResultCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='getResultCount' and count(parameter)=0]"
			[Register ("getResultCount", "()I", "GetGetResultCountHandler")]
			get {
				if (id_getResultCount == IntPtr.Zero)
					id_getResultCount = JNIEnv.GetMethodID (class_ref, "getResultCount", "()I");
				// Each read of ResultCount is a fresh JNI call, so two reads can differ if the
				// Java object changes between them.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getResultCount);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResultCount", "()I"));
			}
		}

		/// <summary>
		/// The clearTrackables delegate is an Action because the Java method returns void; only the
		/// env and this pointers are passed.
		/// </summary>
		static Delegate cb_clearTrackables;
#pragma warning disable 0169
		static Delegate GetClearTrackablesHandler ()
		{
			if (cb_clearTrackables == null)
				cb_clearTrackables = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearTrackables);
			return cb_clearTrackables;
		}

		/// <summary>
		/// Forwards a Java clearTrackables call to the managed ClearTrackables. Nothing is returned
		/// to Java.
		/// </summary>
		static void n_ClearTrackables (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearTrackables ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for clearTrackables, signature ()V.
		/// </summary>
		static IntPtr id_clearTrackables;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='clearTrackables' and count(parameter)=0]"
		[Register ("clearTrackables", "()V", "GetClearTrackablesHandler")]
		public virtual unsafe void ClearTrackables ()
		{
			if (id_clearTrackables == IntPtr.Zero)
				id_clearTrackables = JNIEnv.GetMethodID (class_ref, "clearTrackables", "()V");
			// CallVoidMethod or its non-virtual form runs the Java method. The managed side keeps
			// no state about the trackables, so nothing is updated here.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_clearTrackables);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearTrackables", "()V"));
		}

		/// <summary>
		/// Delegate for Java-to-managed deinit calls, built once.
		/// </summary>
		static Delegate cb_deinit;
#pragma warning disable 0169
		static Delegate GetDeinitHandler ()
		{
			if (cb_deinit == null)
				cb_deinit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Deinit);
			return cb_deinit;
		}

		/// <summary>
		/// Returns the managed Deinit result to Java as a boolean.
		/// </summary>
		static bool n_Deinit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Deinit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for deinit, signature ()Z.
		/// </summary>
		static IntPtr id_deinit;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='deinit' and count(parameter)=0]"
		[Register ("deinit", "()Z", "GetDeinitHandler")]
		public virtual unsafe bool Deinit ()
		{
			if (id_deinit == IntPtr.Zero)
				id_deinit = JNIEnv.GetMethodID (class_ref, "deinit", "()Z");
			// Only the Java call happens here. This wrapper's Handle and cached IDs are left as
			// they are, and the Java boolean is returned unchanged.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_deinit);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deinit", "()Z"));
		}

		/// <summary>
		/// Delegate for Java-to-managed delete calls. It is an Action since delete returns void.
		/// </summary>
		static Delegate cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Routes a Java delete call to the protected managed Delete, so a subclass override runs.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for delete. Delete is protected, so only this class and its subclasses can
		/// invoke it from C#.
		/// </summary>
		static IntPtr id_delete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		protected virtual unsafe void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			// No managed bookkeeping follows the Java call, and Handle is not cleared.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}

		/// <summary>
		/// Delegate for enableTracking. The third IntPtr carries the TargetSearchResult argument,
		/// and the returned IntPtr carries the ImageTarget back to Java.
		/// </summary>
		static Delegate cb_enableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_;
#pragma warning disable 0169
		static Delegate GetEnableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_Handler ()
		{
			if (cb_enableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_ == null)
				cb_enableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_EnableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_);
			return cb_enableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_;
		}

		/// <summary>
		/// Java-to-managed path for enableTracking. Both the receiver and the argument arrive as
		/// raw JNI references.
		/// </summary>
		static IntPtr n_EnableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference is borrowed from the caller, hence DoNotTransfer. GetObject
			// returns the existing TargetSearchResult wrapper or makes a new one.
			global::Com.Qualcomm.Vuforia.TargetSearchResult p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetSearchResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Java object behind the
			// returned ImageTarget, leaving the managed wrapper's own reference untouched.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.EnableTracking (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for enableTracking, which takes a TargetSearchResult and returns an
		/// ImageTarget.
		/// </summary>
		static IntPtr id_enableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='enableTracking' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.TargetSearchResult']]"
		[Register ("enableTracking", "(Lcom/qualcomm/vuforia/TargetSearchResult;)Lcom/qualcomm/vuforia/ImageTarget;", "GetEnableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_Handler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.ImageTarget EnableTracking (global::Com.Qualcomm.Vuforia.TargetSearchResult p0)
		{
			if (id_enableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_ == IntPtr.Zero)
				id_enableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_ = JNIEnv.GetMethodID (class_ref, "enableTracking", "(Lcom/qualcomm/vuforia/TargetSearchResult;)Lcom/qualcomm/vuforia/ImageTarget;");
			// new JValue(p0) passes p0's Java reference. The returned local reference is handed
			// over with TransferLocalRef, so GetObject takes ownership of it and yields the
			// managed ImageTarget wrapper.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTarget> (JNIEnv.CallObjectMethod  (Handle, id_enableTracking_Lcom_qualcomm_vuforia_TargetSearchResult_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTarget> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableTracking", "(Lcom/qualcomm/vuforia/TargetSearchResult;)Lcom/qualcomm/vuforia/ImageTarget;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// getCPtr is a Java static method, so its ID must come from GetStaticMethodID; an instance
		/// method ID would not work with a static call. It is cached like the others.
		/// </summary>
		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_TargetFinder_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.TargetFinder']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/TargetFinder;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.TargetFinder p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_TargetFinder_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_TargetFinder_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/TargetFinder;)J");
			// A static call has no receiver to dispatch on, so there is no ThresholdType check and
			// no callback handler (the third Register argument is empty). The long returned by
			// Java is passed through as is.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_TargetFinder_, new JValue (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate for getImageTarget. The extra int is the Java int argument.
		/// </summary>
		static Delegate cb_getImageTarget_I;
#pragma warning disable 0169
		static Delegate GetGetImageTarget_IHandler ()
		{
			if (cb_getImageTarget_I == null)
				cb_getImageTarget_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetImageTarget_I);
			return cb_getImageTarget_I;
		}

		/// <summary>
		/// The int from Java reaches GetImageTarget unchanged. The managed result is turned into a
		/// new local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetImageTarget_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetImageTarget (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for getImageTarget, taking an int and returning an ImageTarget.
		/// </summary>
		static IntPtr id_getImageTarget_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='getImageTarget' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getImageTarget", "(I)Lcom/qualcomm/vuforia/ImageTarget;", "GetGetImageTarget_IHandler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.ImageTarget GetImageTarget (int p0)
		{
			if (id_getImageTarget_I == IntPtr.Zero)
				id_getImageTarget_I = JNIEnv.GetMethodID (class_ref, "getImageTarget", "(I)Lcom/qualcomm/vuforia/ImageTarget;");
			// p0 goes over as a JNI int with no range check on this side. The returned reference
			// is owned by the wrapper through TransferLocalRef.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTarget> (JNIEnv.CallObjectMethod  (Handle, id_getImageTarget_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTarget> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageTarget", "(I)Lcom/qualcomm/vuforia/ImageTarget;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for getResult, with the same shape as the getImageTarget one.
		/// </summary>
		static Delegate cb_getResult_I;
#pragma warning disable 0169
		static Delegate GetGetResult_IHandler ()
		{
			if (cb_getResult_I == null)
				cb_getResult_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetResult_I);
			return cb_getResult_I;
		}

		/// <summary>
		/// Mirrors n_GetImageTarget, but the managed GetResult yields a TargetSearchResult.
		/// </summary>
		static IntPtr n_GetResult_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetResult (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for getResult, taking an int and returning a TargetSearchResult.
		/// </summary>
		static IntPtr id_getResult_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='getResult' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getResult", "(I)Lcom/qualcomm/vuforia/TargetSearchResult;", "GetGetResult_IHandler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.TargetSearchResult GetResult (int p0)
		{
			if (id_getResult_I == IntPtr.Zero)
				id_getResult_I = JNIEnv.GetMethodID (class_ref, "getResult", "(I)Lcom/qualcomm/vuforia/TargetSearchResult;");
			// Ownership is handled as in GetImageTarget. Only the wrapper type differs, here
			// TargetSearchResult.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetSearchResult> (JNIEnv.CallObjectMethod  (Handle, id_getResult_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetSearchResult> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResult", "(I)Lcom/qualcomm/vuforia/TargetSearchResult;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for setUIPointColor. The three floats follow the env and this pointers in Java
		/// parameter order.
		/// </summary>
		static Delegate cb_setUIPointColor_FFF;
#pragma warning disable 0169
		static Delegate GetSetUIPointColor_FFFHandler ()
		{
			if (cb_setUIPointColor_FFF == null)
				cb_setUIPointColor_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_SetUIPointColor_FFF);
			return cb_setUIPointColor_FFF;
		}

		/// <summary>
		/// The floats from Java reach SetUIPointColor in the same order: p0, then p1, then p2.
		/// </summary>
		static void n_SetUIPointColor_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUIPointColor (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for setUIPointColor, signature (FFF)V.
		/// </summary>
		static IntPtr id_setUIPointColor_FFF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='setUIPointColor' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("setUIPointColor", "(FFF)V", "GetSetUIPointColor_FFFHandler")]
		public virtual unsafe void SetUIPointColor (float p0, float p1, float p2)
		{
			if (id_setUIPointColor_FFF == IntPtr.Zero)
				id_setUIPointColor_FFF = JNIEnv.GetMethodID (class_ref, "setUIPointColor", "(FFF)V");
			// Each float is wrapped in a JValue in the order of (FFF)V. Swapping any two would
			// change which Java parameter receives which value.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setUIPointColor_FFF, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUIPointColor", "(FFF)V"), new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Delegate for setUIScanlineColor, with the same three-float shape as the point-colour
		/// handler.
		/// </summary>
		static Delegate cb_setUIScanlineColor_FFF;
#pragma warning disable 0169
		static Delegate GetSetUIScanlineColor_FFFHandler ()
		{
			if (cb_setUIScanlineColor_FFF == null)
				cb_setUIScanlineColor_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_SetUIScanlineColor_FFF);
			return cb_setUIScanlineColor_FFF;
		}

		/// <summary>
		/// Passes the Java floats to SetUIScanlineColor without changing them or their order.
		/// </summary>
		static void n_SetUIScanlineColor_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUIScanlineColor (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for setUIScanlineColor, signature (FFF)V.
		/// </summary>
		static IntPtr id_setUIScanlineColor_FFF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='setUIScanlineColor' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("setUIScanlineColor", "(FFF)V", "GetSetUIScanlineColor_FFFHandler")]
		public virtual unsafe void SetUIScanlineColor (float p0, float p1, float p2)
		{
			if (id_setUIScanlineColor_FFF == IntPtr.Zero)
				id_setUIScanlineColor_FFF = JNIEnv.GetMethodID (class_ref, "setUIScanlineColor", "(FFF)V");
			// Dispatches like SetUIPointColor; only the Java method name differs.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setUIScanlineColor_FFF, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUIScanlineColor", "(FFF)V"), new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Delegate for startInit. The two extra IntPtr values are Java String references.
		/// </summary>
		static Delegate cb_startInit_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStartInit_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_startInit_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_startInit_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_StartInit_Ljava_lang_String_Ljava_lang_String_);
			return cb_startInit_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for startInit. The strings must become managed strings before the
		/// override can use them.
		/// </summary>
		static bool n_StartInit_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString makes a managed string from the Java string. DoNotTransfer leaves the
			// reference with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed StartInit result, possibly from an override, becomes Java's boolean
			// return.
			bool __ret = __this.StartInit (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for startInit, which takes two Strings and returns a boolean.
		/// </summary>
		static IntPtr id_startInit_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='startInit' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("startInit", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetStartInit_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool StartInit (string p0, string p1)
		{
			if (id_startInit_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_startInit_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "startInit", "(Ljava/lang/String;Ljava/lang/String;)Z");
			// JNI takes Java objects, so each managed string is copied into a new Java String held
			// by a local reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_startInit_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startInit", "(Ljava/lang/String;Ljava/lang/String;)Z"), new JValue (native_p0), new JValue (native_p1));
			// The two local String references are deleted after the call returns. The boolean
			// result is already captured in __ret, so releasing them does not affect it.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Delegate for Java-to-managed startRecognition calls, built once.
		/// </summary>
		static Delegate cb_startRecognition;
#pragma warning disable 0169
		static Delegate GetStartRecognitionHandler ()
		{
			if (cb_startRecognition == null)
				cb_startRecognition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_StartRecognition);
			return cb_startRecognition;
		}

		/// <summary>
		/// Returns the managed StartRecognition result to Java as a boolean.
		/// </summary>
		static bool n_StartRecognition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartRecognition ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for startRecognition, signature ()Z.
		/// </summary>
		static IntPtr id_startRecognition;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='startRecognition' and count(parameter)=0]"
		[Register ("startRecognition", "()Z", "GetStartRecognitionHandler")]
		public virtual unsafe bool StartRecognition ()
		{
			if (id_startRecognition == IntPtr.Zero)
				id_startRecognition = JNIEnv.GetMethodID (class_ref, "startRecognition", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_startRecognition);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startRecognition", "()Z"));
		}

		/// <summary>
		/// Delegate for Java-to-managed stop calls, built once.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Routes Java's stop to the managed Stop, which is where a subclass override would be
		/// reached.
		/// </summary>
		static bool n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Stop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for stop, signature ()Z.
		/// </summary>
		static IntPtr id_stop;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()Z", "GetStopHandler")]
		public virtual unsafe bool Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_stop);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()Z"));
		}

		/// <summary>
		/// Delegate for Java-to-managed updateSearchResults calls, built once.
		/// </summary>
		static Delegate cb_updateSearchResults;
#pragma warning disable 0169
		static Delegate GetUpdateSearchResultsHandler ()
		{
			if (cb_updateSearchResults == null)
				cb_updateSearchResults = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_UpdateSearchResults);
			return cb_updateSearchResults;
		}

		/// <summary>
		/// The int from the managed UpdateSearchResults goes back to Java unchanged.
		/// </summary>
		static int n_UpdateSearchResults (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UpdateSearchResults ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for updateSearchResults, signature ()I.
		/// </summary>
		static IntPtr id_updateSearchResults;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='updateSearchResults' and count(parameter)=0]"
		[Register ("updateSearchResults", "()I", "GetUpdateSearchResultsHandler")]
		public virtual unsafe int UpdateSearchResults ()
		{
			if (id_updateSearchResults == IntPtr.Zero)
				id_updateSearchResults = JNIEnv.GetMethodID (class_ref, "updateSearchResults", "()I");
			// The Java int is returned as is. Nothing here maps it onto any of the Update*
			// constants.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_updateSearchResults);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateSearchResults", "()I"));
		}

		/// <summary>
		/// Delegate for Java-to-managed waitUntilInitFinished calls. It is an Action because the
		/// method returns void.
		/// </summary>
		static Delegate cb_waitUntilInitFinished;
#pragma warning disable 0169
		static Delegate GetWaitUntilInitFinishedHandler ()
		{
			if (cb_waitUntilInitFinished == null)
				cb_waitUntilInitFinished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WaitUntilInitFinished);
			return cb_waitUntilInitFinished;
		}

		/// <summary>
		/// Forwards Java's waitUntilInitFinished to the managed method, so an override decides what
		/// happens.
		/// </summary>
		static void n_WaitUntilInitFinished (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TargetFinder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WaitUntilInitFinished ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID for waitUntilInitFinished, signature ()V.
		/// </summary>
		static IntPtr id_waitUntilInitFinished;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/method[@name='waitUntilInitFinished' and count(parameter)=0]"
		[Register ("waitUntilInitFinished", "()V", "GetWaitUntilInitFinishedHandler")]
		public virtual unsafe void WaitUntilInitFinished ()
		{
			if (id_waitUntilInitFinished == IntPtr.Zero)
				id_waitUntilInitFinished = JNIEnv.GetMethodID (class_ref, "waitUntilInitFinished", "()V");
			// JNI calls are synchronous, so the calling managed thread stays inside this call for
			// as long as the Java method runs.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_waitUntilInitFinished);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "waitUntilInitFinished", "()V"));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='INIT_DEFAULT']"
		[Register ("INIT_DEFAULT")]
		public const int InitDefault = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='INIT_ERROR_NO_NETWORK_CONNECTION']"
		[Register ("INIT_ERROR_NO_NETWORK_CONNECTION")]
		public const int InitErrorNoNetworkConnection = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='INIT_ERROR_SERVICE_NOT_AVAILABLE']"
		[Register ("INIT_ERROR_SERVICE_NOT_AVAILABLE")]
		public const int InitErrorServiceNotAvailable = (int) -2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='INIT_RUNNING']"
		[Register ("INIT_RUNNING")]
		public const int InitRunning = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='INIT_SUCCESS']"
		[Register ("INIT_SUCCESS")]
		public const int InitSuccess = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_ERROR_AUTHORIZATION_FAILED']"
		[Register ("UPDATE_ERROR_AUTHORIZATION_FAILED")]
		public const int UpdateErrorAuthorizationFailed = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_ERROR_BAD_FRAME_QUALITY']"
		[Register ("UPDATE_ERROR_BAD_FRAME_QUALITY")]
		public const int UpdateErrorBadFrameQuality = (int) -5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_ERROR_NO_NETWORK_CONNECTION']"
		[Register ("UPDATE_ERROR_NO_NETWORK_CONNECTION")]
		public const int UpdateErrorNoNetworkConnection = (int) -3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_ERROR_PROJECT_SUSPENDED']"
		[Register ("UPDATE_ERROR_PROJECT_SUSPENDED")]
		public const int UpdateErrorProjectSuspended = (int) -2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_ERROR_REQUEST_TIMEOUT']"
		[Register ("UPDATE_ERROR_REQUEST_TIMEOUT")]
		public const int UpdateErrorRequestTimeout = (int) -8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_ERROR_SERVICE_NOT_AVAILABLE']"
		[Register ("UPDATE_ERROR_SERVICE_NOT_AVAILABLE")]
		public const int UpdateErrorServiceNotAvailable = (int) -4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_ERROR_TIMESTAMP_OUT_OF_RANGE']"
		[Register ("UPDATE_ERROR_TIMESTAMP_OUT_OF_RANGE")]
		public const int UpdateErrorTimestampOutOfRange = (int) -7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_ERROR_UPDATE_SDK']"
		[Register ("UPDATE_ERROR_UPDATE_SDK")]
		public const int UpdateErrorUpdateSdk = (int) -6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_NO_MATCH']"
		[Register ("UPDATE_NO_MATCH")]
		public const int UpdateNoMatch = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_NO_REQUEST']"
		[Register ("UPDATE_NO_REQUEST")]
		public const int UpdateNoRequest = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TargetFinder']/field[@name='UPDATE_RESULTS_AVAILABLE']"
		[Register ("UPDATE_RESULTS_AVAILABLE")]
		public const int UpdateResultsAvailable = (int) 2;
		/// <summary>
		/// JNI field ID for the Java boolean field swigCMemOwn. The getter and setter share it, and
		/// whichever runs first fills it.
		/// </summary>
		static IntPtr swigCMemOwn_jfieldId;
		/// <summary>
		/// Register names the Java field this property maps to. There is no handler argument, since
		/// a field access has no Java-to-managed callback.
		/// </summary>
		[Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			// Reads the field's current value from the Java object on every access. Only the field
			// ID is cached on the managed side.
			get {
				// The lookup is repeated in both accessors so that a first access through either
				// one finds the ID.
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				return JNIEnv.GetBooleanField (Handle, swigCMemOwn_jfieldId);
			}
			// Writes value straight into the Java field, so Java code reading the field afterwards
			// sees it. No managed copy is kept.
			set {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				JNIEnv.SetField (Handle, swigCMemOwn_jfieldId, value);
			}
		}

	}
}
