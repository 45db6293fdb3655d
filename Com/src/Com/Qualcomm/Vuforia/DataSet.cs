/*
 * Wraps the Java class com/qualcomm/vuforia/DataSet so managed code can inspect a dataset, load
 * it, create and destroy its trackables and read them by index, all through JNI calls on the
 * wrapped object's Handle. Every instance member follows one pattern: it caches a jmethodID in a
 * static field on first use, then makes a normal virtual call when the runtime type is exactly
 * DataSet, or a non-virtual call to the Java DataSet implementation when the object is a managed
 * subclass. Each virtual member also has a handler getter and an n_ callback, named in its
 * Register attribute, through which Java can reach managed overrides. Each callback finds the
 * managed wrapper with GetObject and forwards to the property or method. String arguments become
 * Java local references that are deleted after the call. Returned Java objects are wrapped with
 * TransferLocalRef, so the wrapper takes over that local reference.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/DataSet", DoNotGenerateAcw=true)]
	public partial class DataSet : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached JNI field ID for the Java field swigCMemOwn. It stays zero until the first get or
		/// set of SwigCMemOwn looks it up, and both accessors then share it.
		/// </summary>
		static IntPtr swigCMemOwn_jfieldId;
		[global::Android.Runtime.Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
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
		/// Slot that JNIEnv.FindClass fills on first use, so class_ref resolves the Java class once
		/// and later returns the cached reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/DataSet", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark DataSet as the level where dispatch is decided:
		/// members compare GetType() with ThresholdType to choose between a virtual and a
		/// non-virtual JNI call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DataSet); }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer argument says whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected DataSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java (long, boolean) constructor. It is used only when exactly DataSet
		/// is being created.
		/// </summary>
		static IntPtr id_ctor_JZ;
		/// <summary>
		/// Creates a new Java object through the "(JZ)V" constructor, passing p0 as a long and p1
		/// as a boolean. The base call starts the wrapper with no handle.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		protected DataSet (long p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and this wrapper is only
			// being attached to it, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is built from the subclass's own type
			// using the constructor signature. Its Java counterpart is created, rather than a
			// plain DataSet.
			if (GetType () != typeof (DataSet)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// SetHandle sits between the two creation calls, so the wrapper already holds the
				// new local reference (TransferLocalRef) when FinishCreateInstance runs with the
				// same arguments.
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// This is the exact-DataSet path: it resolves the constructor ID once and creates a
			// plain Java DataSet.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		#region "Use these properties to inspect the state of the dataset."
	
		/// <summary>
		/// Cached callback delegate for hasReachedTrackableLimit. It is built on first request and
		/// reused after that.
		/// </summary>
		static Delegate cb_hasReachedTrackableLimit;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. It wraps n_HasReachedTrackableLimit with
		/// JNINativeWrapper.CreateDelegate, so Java can call into managed code.
		/// </summary>
		static Delegate GetHasReachedTrackableLimitHandler ()
		{
			if (cb_hasReachedTrackableLimit == null)
				cb_hasReachedTrackableLimit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasReachedTrackableLimit);
			return cb_hasReachedTrackableLimit;
		}

		/// <summary>
		/// Java calls in here. The managed wrapper for native__this is found without taking over
		/// its reference (DoNotTransfer), and its HasReachedTrackableLimit is read, which reaches a
		/// managed override if there is one.
		/// </summary>
		static bool n_HasReachedTrackableLimit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasReachedTrackableLimit;
		}
#pragma warning restore 0169

		static IntPtr id_hasReachedTrackableLimit;
		/// <summary>
		/// Returns the result of Java hasReachedTrackableLimit(), which takes no arguments and
		/// returns a boolean.
		/// </summary>
		public virtual bool HasReachedTrackableLimit {
			[global::Android.Runtime.Register ("hasReachedTrackableLimit", "()Z", "GetHasReachedTrackableLimitHandler")]
			get {
				if (id_hasReachedTrackableLimit == IntPtr.Zero)
					id_hasReachedTrackableLimit = JNIEnv.GetMethodID (class_ref, "hasReachedTrackableLimit", "()Z");

				// For exactly DataSet, a virtual call is made with the cached ID. For a subclass,
				// the Java DataSet implementation is called non-virtually, so an override that
				// reads the base property cannot loop back through Java into itself. On that path
				// the method ID is looked up again on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_hasReachedTrackableLimit);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasReachedTrackableLimit", "()Z"));
			}
		}

		static Delegate cb_isActive;
#pragma warning disable 0169
		/// <summary>
		/// Builds the isActive callback delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetIsActiveHandler ()
		{
			if (cb_isActive == null)
				cb_isActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsActive);
			return cb_isActive;
		}

		/// <summary>
		/// Resolves the managed wrapper without taking its reference and forwards to IsActive.
		/// </summary>
		static bool n_IsActive (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsActive;
		}
#pragma warning restore 0169

		static IntPtr id_isActive;
		/// <summary>
		/// Returns Java isActive(), using the same virtual or non-virtual choice as
		/// HasReachedTrackableLimit.
		/// </summary>
		public virtual bool IsActive {
			[global::Android.Runtime.Register ("isActive", "()Z", "GetIsActiveHandler")]
			get {
				if (id_isActive == IntPtr.Zero)
					id_isActive = JNIEnv.GetMethodID (class_ref, "isActive", "()Z");

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isActive);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isActive", "()Z"));
			}
		}

		static Delegate cb_getNumTrackables;
#pragma warning disable 0169
		static Delegate GetGetNumTrackablesHandler ()
		{
			if (cb_getNumTrackables == null)
				cb_getNumTrackables = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumTrackables);
			return cb_getNumTrackables;
		}

		/// <summary>
		/// Resolves the managed wrapper and returns its NumTrackables to Java.
		/// </summary>
		static int n_GetNumTrackables (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumTrackables;
		}
#pragma warning restore 0169

		static IntPtr id_getNumTrackables;
		/// <summary>
		/// Returns the int that Java getNumTrackables() reports ("()I").
		/// </summary>
		public virtual int NumTrackables {
			[global::Android.Runtime.Register ("getNumTrackables", "()I", "GetGetNumTrackablesHandler")]
			get {
				if (id_getNumTrackables == IntPtr.Zero)
					id_getNumTrackables = JNIEnv.GetMethodID (class_ref, "getNumTrackables", "()I");

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getNumTrackables);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumTrackables", "()I"));
			}
		}

		#endregion

		#region "Use these methods to create and destroy dataset contents."
	
		static Delegate cb_createMultiTarget_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateMultiTarget_Ljava_lang_String_Handler ()
		{
			if (cb_createMultiTarget_Ljava_lang_String_ == null)
				cb_createMultiTarget_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMultiTarget_Ljava_lang_String_);
			return cb_createMultiTarget_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument to a managed string and calls CreateMultiTarget. The
		/// result goes back to Java as a new local JNI reference, which serves as the method's
		/// return value.
		/// </summary>
		static IntPtr n_CreateMultiTarget_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMultiTarget (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_createMultiTarget_Ljava_lang_String_;
		/// <summary>
		/// Calls Java createMultiTarget(String) with p0 and wraps the MultiTarget that Java
		/// returns.
		/// </summary>
		[global::Android.Runtime.Register ("createMultiTarget", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/MultiTarget;", "GetCreateMultiTarget_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.MultiTarget CreateMultiTarget (string p0)
		{
			if (id_createMultiTarget_Ljava_lang_String_ == IntPtr.Zero)
				id_createMultiTarget_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createMultiTarget", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/MultiTarget;");
			// p0 becomes a temporary Java local reference that must outlive the call itself. It is
			// released only after the result has been wrapped.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Qualcomm.Vuforia.MultiTarget __ret;
			// Whichever call is made, the returned local reference goes to the new wrapper through
			// TransferLocalRef, and the wrapper becomes responsible for releasing it.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.MultiTarget>(JNIEnv.CallObjectMethod  (Handle, id_createMultiTarget_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.MultiTarget>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMultiTarget", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/MultiTarget;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Releases the argument string's local reference. Leaving it would let repeated calls
			// keep adding local references to the current JNI frame.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_createTrackable_Lcom_qualcomm_vuforia_TrackableSource_;
#pragma warning disable 0169
		static Delegate GetCreateTrackable_Lcom_qualcomm_vuforia_TrackableSource_Handler ()
		{
			if (cb_createTrackable_Lcom_qualcomm_vuforia_TrackableSource_ == null)
				cb_createTrackable_Lcom_qualcomm_vuforia_TrackableSource_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTrackable_Lcom_qualcomm_vuforia_TrackableSource_);
			return cb_createTrackable_Lcom_qualcomm_vuforia_TrackableSource_;
		}

		/// <summary>
		/// Wraps both the receiver and the TrackableSource argument without taking their
		/// references, then hands the created Trackable back as a local reference.
		/// </summary>
		static IntPtr n_CreateTrackable_Lcom_qualcomm_vuforia_TrackableSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.TrackableSource p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackableSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTrackable (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_createTrackable_Lcom_qualcomm_vuforia_TrackableSource_;
		/// <summary>
		/// Calls Java createTrackable(TrackableSource) and wraps the Trackable it returns. The
		/// argument is already a Java object, so p0 is passed as its reference directly, and no
		/// temporary reference has to be deleted afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("createTrackable", "(Lcom/qualcomm/vuforia/TrackableSource;)Lcom/qualcomm/vuforia/Trackable;", "GetCreateTrackable_Lcom_qualcomm_vuforia_TrackableSource_Handler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.Trackable CreateTrackable (global::Com.Qualcomm.Vuforia.TrackableSource p0)
		{
			if (id_createTrackable_Lcom_qualcomm_vuforia_TrackableSource_ == IntPtr.Zero)
				id_createTrackable_Lcom_qualcomm_vuforia_TrackableSource_ = JNIEnv.GetMethodID (class_ref, "createTrackable", "(Lcom/qualcomm/vuforia/TrackableSource;)Lcom/qualcomm/vuforia/Trackable;");
			global::Com.Qualcomm.Vuforia.Trackable __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Trackable>(JNIEnv.CallObjectMethod  (Handle, id_createTrackable_Lcom_qualcomm_vuforia_TrackableSource_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Trackable>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTrackable", "(Lcom/qualcomm/vuforia/TrackableSource;)Lcom/qualcomm/vuforia/Trackable;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Resolves the managed wrapper and runs its Delete, so a managed override of Delete is
		/// reached from Java.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		static IntPtr id_delete;
		/// <summary>
		/// Calls Java delete() on the wrapped object. The method is protected, so only DataSet and
		/// its subclasses can invoke it.
		/// </summary>
		[global::Android.Runtime.Register ("delete", "()V", "GetDeleteHandler")]
		protected virtual void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}

		static Delegate cb_destroy_Lcom_qualcomm_vuforia_Trackable_;
#pragma warning disable 0169
		static Delegate GetDestroy_Lcom_qualcomm_vuforia_Trackable_Handler ()
		{
			if (cb_destroy_Lcom_qualcomm_vuforia_Trackable_ == null)
				cb_destroy_Lcom_qualcomm_vuforia_Trackable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Destroy_Lcom_qualcomm_vuforia_Trackable_);
			return cb_destroy_Lcom_qualcomm_vuforia_Trackable_;
		}

		/// <summary>
		/// Wraps the receiver and the Trackable argument without taking their references, then
		/// returns Destroy's boolean to Java.
		/// </summary>
		static bool n_Destroy_Lcom_qualcomm_vuforia_Trackable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.Trackable p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Trackable> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Destroy (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_destroy_Lcom_qualcomm_vuforia_Trackable_;
		/// <summary>
		/// Calls Java destroy(Trackable) with p0 and returns its boolean result unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("destroy", "(Lcom/qualcomm/vuforia/Trackable;)Z", "GetDestroy_Lcom_qualcomm_vuforia_Trackable_Handler")]
		public virtual unsafe bool Destroy (global::Com.Qualcomm.Vuforia.Trackable p0)
		{
			if (id_destroy_Lcom_qualcomm_vuforia_Trackable_ == IntPtr.Zero)
				id_destroy_Lcom_qualcomm_vuforia_Trackable_ = JNIEnv.GetMethodID (class_ref, "destroy", "(Lcom/qualcomm/vuforia/Trackable;)Z");
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_destroy_Lcom_qualcomm_vuforia_Trackable_, new JValue (p0));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "destroy", "(Lcom/qualcomm/vuforia/Trackable;)Z"), new JValue (p0));
			return __ret;
		}

		#endregion

		static IntPtr id_exists_Ljava_lang_String_I;
		/// <summary>
		/// Static: calls Java exists(String, int) on the class itself, so no instance, dispatch
		/// choice or callback handler is involved. The third Register argument is empty. The
		/// temporary string reference is created and deleted around the call.
		/// </summary>
		[global::Android.Runtime.Register ("exists", "(Ljava/lang/String;I)Z", "")]
		public static unsafe bool Exists (string p0, int p1)
		{
			if (id_exists_Ljava_lang_String_I == IntPtr.Zero)
				id_exists_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "exists", "(Ljava/lang/String;I)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_exists_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_DataSet_;
		/// <summary>
		/// Static call to Java getCPtr(DataSet) that returns the long ("J") Java gives back for p0.
		/// </summary>
		[global::Android.Runtime.Register ("getCPtr", "(Lcom/qualcomm/vuforia/DataSet;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.DataSet p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_DataSet_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_DataSet_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/DataSet;)J");
			long __ret = JNIEnv.CallStaticLongMethod (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_DataSet_, new JValue (p0));
			return __ret;
		}

		static Delegate cb_getTrackable_I;
#pragma warning disable 0169
		static Delegate GetGetTrackable_IHandler ()
		{
			if (cb_getTrackable_I == null)
				cb_getTrackable_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetTrackable_I);
			return cb_getTrackable_I;
		}

		/// <summary>
		/// Passes the int index from Java straight to GetTrackable and returns the resulting
		/// Trackable as a local JNI reference.
		/// </summary>
		static IntPtr n_GetTrackable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetTrackable (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getTrackable_I;
		/// <summary>
		/// Calls Java getTrackable(int) with p0 and wraps the returned Trackable, taking over its
		/// local reference. This method returns directly from each branch, with no separate result
		/// variable.
		/// </summary>
		[global::Android.Runtime.Register ("getTrackable", "(I)Lcom/qualcomm/vuforia/Trackable;", "GetGetTrackable_IHandler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.Trackable GetTrackable (int p0)
		{
			if (id_getTrackable_I == IntPtr.Zero)
				id_getTrackable_I = JNIEnv.GetMethodID (class_ref, "getTrackable", "(I)Lcom/qualcomm/vuforia/Trackable;");

			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Trackable>(JNIEnv.CallObjectMethod  (Handle, id_getTrackable_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Trackable>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackable", "(I)Lcom/qualcomm/vuforia/Trackable;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_load_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetLoad_Ljava_lang_String_IHandler ()
		{
			if (cb_load_Ljava_lang_String_I == null)
				cb_load_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_Load_Ljava_lang_String_I);
			return cb_load_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the Java string to a managed string, calls Load with it and p1, and returns the
		/// boolean to Java.
		/// </summary>
		static bool n_Load_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Qualcomm.Vuforia.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Load (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_load_Ljava_lang_String_I;
		/// <summary>
		/// Calls Java load(String, int) and returns its boolean. p0 is passed as a temporary Java
		/// string that is deleted after the call, and p1 is passed through as an int.
		/// </summary>
		[global::Android.Runtime.Register ("load", "(Ljava/lang/String;I)Z", "GetLoad_Ljava_lang_String_IHandler")]
		public virtual unsafe bool Load (string p0, int p1)
		{
			if (id_load_Ljava_lang_String_I == IntPtr.Zero)
				id_load_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "load", "(Ljava/lang/String;I)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_load_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "load", "(Ljava/lang/String;I)Z"), new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	}
}
