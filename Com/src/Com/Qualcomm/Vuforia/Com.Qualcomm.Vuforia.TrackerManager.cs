/*
 * Lets C# code drive a Java class over JNI. Each member looks up its Java class, field or method
 * ID on first use and keeps it in a static IntPtr that all instances share, then makes the call
 * through the wrapped object's Handle. Instance calls the static Java getInstance. InitTracker,
 * GetTracker and DeinitTracker pass a Type to the Java methods of the same names and wrap any
 * Tracker they return. Each virtual method has a Get...Handler and n_... pair, so Java can call
 * back into a C# subclass that overrides it. Every ID lookup goes through class_ref, which
 * resolves the Java class first.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Qualcomm.Vuforia {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackerManager']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/TrackerManager", DoNotGenerateAcw=true)]
	public class TrackerManager : global::Java.Lang.Object
	{
		/// <summary>
		/// Starts as IntPtr.Zero and is set by whichever accessor of SwigCMemOwn runs first. After
		/// that, both the getter and the setter reuse the same field ID.
		/// </summary>
		static IntPtr swigCMemOwn_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackerManager']/field[@name='swigCMemOwn']"
		[Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			// "Z" is the JNI signature for a Java boolean, so the Java field must be declared
			// boolean for GetFieldID to find it.
			get {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				return JNIEnv.GetBooleanField (Handle, swigCMemOwn_jfieldId);
			}
			set {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				JNIEnv.SetField (Handle, swigCMemOwn_jfieldId, value);
			}
		}

		/// <summary>
		/// Filled by JNIEnv.FindClass through the ref parameter on first access, so later reads of
		/// class_ref reuse the cached class handle instead of resolving the class name again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/TrackerManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own implementations the nonvirtual call paths below use when this
		/// object is a C# subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The methods compare GetType() with this value. They match only for an exact
		/// TrackerManager, not for a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TrackerManager); }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer tells the base class whether it now owns that
		/// reference or must leave it alone.
		/// </summary>
		protected TrackerManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the "(JZ)V" constructor ID: a long and a boolean, returning void. It is used only
		/// when the exact TrackerManager type is being built.
		/// </summary>
		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackerManager']/constructor[@name='TrackerManager' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected TrackerManager (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java object is already bound to this instance, so
			// creating another one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// For a subclass, the Java instance is created from GetType() so that its runtime type
			// matches the C# subclass, and the cached exact-class constructor ID is not used.
			if (GetType () != typeof (TrackerManager)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// The constructor ID is looked up only once. Start and Finish must receive the same
			// signature and arguments, so p0 and p1 go to both.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Caches the static getInstance method ID, shared by every read of Instance.
		/// </summary>
		static IntPtr id_getInstance;
		public static unsafe global::Com.Qualcomm.Vuforia.TrackerManager Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackerManager']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/qualcomm/vuforia/TrackerManager;", "GetGetInstanceHandler")]
			get {
				// The returned local reference is handed to GetObject with TransferLocalRef, so
				// the managed wrapper takes charge of it.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/qualcomm/vuforia/TrackerManager;");
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackerManager>(JNIEnv.CallStaticObjectMethod  (  class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate Java uses to reach a C# override of DeinitTracker. It is created once
		/// in the handler below and reused afterwards.
		/// </summary>
		static Delegate cb_deinitTracker_Lcom_qualcomm_vuforia_Type_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on DeinitTracker. The Func shape (env, this, arg)
		/// returning bool matches the JNI signature "(Lcom/qualcomm/vuforia/Type;)Z".
		/// </summary>
		static Delegate GetDeinitTracker_Lcom_qualcomm_vuforia_Type_Handler ()
		{
			if (cb_deinitTracker_Lcom_qualcomm_vuforia_Type_ == null)
				cb_deinitTracker_Lcom_qualcomm_vuforia_Type_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeinitTracker_Lcom_qualcomm_vuforia_Type_);
			return cb_deinitTracker_Lcom_qualcomm_vuforia_Type_;
		}

		/// <summary>
		/// Runs when Java calls deinitTracker on an object backed by a C# subclass. It turns the
		/// raw handles back into managed objects and dispatches virtually, so any override runs.
		/// </summary>
		static bool n_DeinitTracker_Lcom_qualcomm_vuforia_Type_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because the JNI caller still owns these references. Taking
			// them over would release references this method does not own.
			global::Com.Qualcomm.Vuforia.TrackerManager __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.Type p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeinitTracker (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the method ID for the exact-class path only. The subclass path below looks the ID
		/// up again on each call, against ThresholdClass.
		/// </summary>
		static IntPtr id_deinitTracker_Lcom_qualcomm_vuforia_Type_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackerManager']/method[@name='deinitTracker' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Type']]"
		[Register ("deinitTracker", "(Lcom/qualcomm/vuforia/Type;)Z", "GetDeinitTracker_Lcom_qualcomm_vuforia_Type_Handler")]
		public virtual unsafe bool DeinitTracker (global::Com.Qualcomm.Vuforia.Type p0)
		{
			if (id_deinitTracker_Lcom_qualcomm_vuforia_Type_ == IntPtr.Zero)
				id_deinitTracker_Lcom_qualcomm_vuforia_Type_ = JNIEnv.GetMethodID (class_ref, "deinitTracker", "(Lcom/qualcomm/vuforia/Type;)Z");
			// An exact TrackerManager makes a normal virtual JNI call. A subclass calls the
			// ThresholdClass implementation nonvirtually; a virtual call would reach the managed
			// override, which would then call straight back here.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_deinitTracker_Lcom_qualcomm_vuforia_Type_, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deinitTracker", "(Lcom/qualcomm/vuforia/Type;)Z"), new JValue (p0));
		}

		/// <summary>
		/// Holds the callback delegate for Delete. It is created once in GetDeleteHandler.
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
		/// Java's entry point into a C# override of the protected Delete method.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TrackerManager __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delete uses the same exact-type versus subclass dispatch as DeinitTracker, for the void
		/// "()V" method.
		/// </summary>
		static IntPtr id_delete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackerManager']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		protected virtual unsafe void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}

		/// <summary>
		/// Caches the static getCPtr ID. The call returns a Java long ("J") for the TrackerManager
		/// passed in as p0.
		/// </summary>
		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_TrackerManager_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackerManager']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.TrackerManager']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/TrackerManager;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.TrackerManager p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_TrackerManager_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_TrackerManager_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/TrackerManager;)J");
			try {
				return JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_TrackerManager_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for GetTracker. Its Func returns IntPtr because the Java
		/// side expects an object reference.
		/// </summary>
		static Delegate cb_getTracker_Lcom_qualcomm_vuforia_Type_;
#pragma warning disable 0169
		static Delegate GetGetTracker_Lcom_qualcomm_vuforia_Type_Handler ()
		{
			if (cb_getTracker_Lcom_qualcomm_vuforia_Type_ == null)
				cb_getTracker_Lcom_qualcomm_vuforia_Type_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTracker_Lcom_qualcomm_vuforia_Type_);
			return cb_getTracker_Lcom_qualcomm_vuforia_Type_;
		}

		static IntPtr n_GetTracker_Lcom_qualcomm_vuforia_Type_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.TrackerManager __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.Type p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed Tracker back into a JNI local reference for the
			// Java caller to receive.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetTracker (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getTracker_Lcom_qualcomm_vuforia_Type_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackerManager']/method[@name='getTracker' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Type']]"
		[Register ("getTracker", "(Lcom/qualcomm/vuforia/Type;)Lcom/qualcomm/vuforia/Tracker;", "GetGetTracker_Lcom_qualcomm_vuforia_Type_Handler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.Tracker GetTracker (global::Com.Qualcomm.Vuforia.Type p0)
		{
			if (id_getTracker_Lcom_qualcomm_vuforia_Type_ == IntPtr.Zero)
				id_getTracker_Lcom_qualcomm_vuforia_Type_ = JNIEnv.GetMethodID (class_ref, "getTracker", "(Lcom/qualcomm/vuforia/Type;)Lcom/qualcomm/vuforia/Tracker;");
			// The Java result comes back as a local reference. GetObject with TransferLocalRef
			// wraps it as a Tracker for either dispatch path.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Tracker>(JNIEnv.CallObjectMethod  (Handle, id_getTracker_Lcom_qualcomm_vuforia_Type_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Tracker>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTracker", "(Lcom/qualcomm/vuforia/Type;)Lcom/qualcomm/vuforia/Tracker;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Holds the callback delegate for InitTracker, created on first request and reused after
		/// that.
		/// </summary>
		static Delegate cb_initTracker_Lcom_qualcomm_vuforia_Type_;
#pragma warning disable 0169
		static Delegate GetInitTracker_Lcom_qualcomm_vuforia_Type_Handler ()
		{
			if (cb_initTracker_Lcom_qualcomm_vuforia_Type_ == null)
				cb_initTracker_Lcom_qualcomm_vuforia_Type_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitTracker_Lcom_qualcomm_vuforia_Type_);
			return cb_initTracker_Lcom_qualcomm_vuforia_Type_;
		}

		static IntPtr n_InitTracker_Lcom_qualcomm_vuforia_Type_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.TrackerManager __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.Type p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (native_p0, JniHandleOwnership.DoNotTransfer);
			// As in GetTracker's callback, the Tracker that the managed code returns is passed
			// back to Java as a local JNI handle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InitTracker (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// InitTracker has the same JNI signature as getTracker but its own method ID, because the
		/// two are separate Java methods.
		/// </summary>
		static IntPtr id_initTracker_Lcom_qualcomm_vuforia_Type_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackerManager']/method[@name='initTracker' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Type']]"
		[Register ("initTracker", "(Lcom/qualcomm/vuforia/Type;)Lcom/qualcomm/vuforia/Tracker;", "GetInitTracker_Lcom_qualcomm_vuforia_Type_Handler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.Tracker InitTracker (global::Com.Qualcomm.Vuforia.Type p0)
		{
			if (id_initTracker_Lcom_qualcomm_vuforia_Type_ == IntPtr.Zero)
				id_initTracker_Lcom_qualcomm_vuforia_Type_ = JNIEnv.GetMethodID (class_ref, "initTracker", "(Lcom/qualcomm/vuforia/Type;)Lcom/qualcomm/vuforia/Tracker;");
			// Same choice as GetTracker: a virtual JNI call for an exact TrackerManager, a
			// nonvirtual call on ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Tracker>(JNIEnv.CallObjectMethod  (Handle, id_initTracker_Lcom_qualcomm_vuforia_Type_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Tracker>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initTracker", "(Lcom/qualcomm/vuforia/Type;)Lcom/qualcomm/vuforia/Tracker;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

	}
}
