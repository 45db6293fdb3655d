/*
 * Binds the Java class com/qualcomm/vuforia/ImageTracker, a subclass of Tracker, for C#. Each
 * instance member caches a JNI method ID in a static field on first use and then calls into Java.
 * The call is virtual when the object's runtime type is ImageTracker itself, and nonvirtual
 * against ThresholdClass otherwise, so a C# subclass reaches the Java implementation rather than
 * its own override. For each overridable member, a static handler getter builds a delegate to an
 * n_ callback once; Java invokes that callback to route calls on a Java peer back into the C#
 * virtual member. Static members call class_ref directly.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia {

	/// <summary>
	/// DoNotGenerateAcw stops a Java callable wrapper from being produced for this type, and the
	/// Register name links it to the existing Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/ImageTracker", DoNotGenerateAcw=true)]
	public class ImageTracker : global::Com.Qualcomm.Vuforia.Tracker {
		/// <summary>
		/// Holds the Java class handle for ImageTracker alone; class_ref fills it on first access.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Every ID starts as IntPtr.Zero and is looked up once. Each cb_ field stays null until
		/// its handler getter first runs. Because the fields are static, these caches are shared by
		/// all instances.
		/// </summary>
		private static IntPtr id_ctor_JZ;
		static Delegate cb_getActiveDataSet;
		static IntPtr id_getActiveDataSet;
			static Delegate cb_getActiveDataSetCount;
		static IntPtr id_getActiveDataSetCount;
		static IntPtr id_getClassType;
		static Delegate cb_getImageTargetBuilder;
		static IntPtr id_getImageTargetBuilder;
		static Delegate cb_getTargetFinder;
		static IntPtr id_getTargetFinder;
		static Delegate cb_activateDataSet_Lcom_qualcomm_vuforia_DataSet_;
		static IntPtr id_activateDataSet_Lcom_qualcomm_vuforia_DataSet_;
		static Delegate cb_createDataSet;
		static IntPtr id_createDataSet;
		static Delegate cb_deactivateDataSet_Lcom_qualcomm_vuforia_DataSet_;
		static IntPtr id_deactivateDataSet_Lcom_qualcomm_vuforia_DataSet_;
		static Delegate cb_destroyDataSet_Lcom_qualcomm_vuforia_DataSet_;
		static IntPtr id_destroyDataSet_Lcom_qualcomm_vuforia_DataSet_;
		static Delegate cb_getActiveDataSet_I;
		static IntPtr id_getActiveDataSet_I;
		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_ImageTracker_;
		static Delegate cb_persistExtendedTracking_Z;
		static IntPtr id_persistExtendedTracking_Z;
		static Delegate cb_resetExtendedTracking;
		static IntPtr id_resetExtendedTracking;

		internal static IntPtr class_ref {
			get {
				// FindClass with a ref argument resolves the class on the first call and returns
				// the cached handle after that.
				return JNIEnv.FindClass ("com/qualcomm/vuforia/ImageTracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together mark ImageTracker as the Java class whose
		/// implementation the nonvirtual branches below call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ImageTracker); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object; transfer tells
		/// whether the wrapper takes over the reference it is given.
		/// </summary>
		protected ImageTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through the Java constructor that takes a long and a boolean.
		/// </summary>
		[Register (".ctor", "(JZ)V", "")]
		protected unsafe ImageTracker (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, and creating another would
			// leave two Java objects behind one C# instance.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the Java object is created from the subclass's own type, so the
			// Java peer matches the managed subclass rather than plain ImageTracker.
			if (GetType () != typeof (ImageTracker)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// This path is for ImageTracker itself only; the constructor ID is cached like the
			// method IDs and reused on later constructions.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			// StartCreateInstance yields the new object's local reference, and TransferLocalRef
			// hands it to SetHandle, which takes ownership. FinishCreateInstance then runs the
			// Java constructor with the same two arguments.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}



		/// <summary>
		/// Creates the callback delegate once and reuses it; the Register attribute on the
		/// ActiveDataSet getter names this method as its handler source.
		/// </summary>
		static Delegate GetGetActiveDataSetHandler ()
		{
			if (cb_getActiveDataSet == null)
				cb_getActiveDataSet = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActiveDataSet);
			return cb_getActiveDataSet;
		}

		/// <summary>
		/// Java calls this method. The receiver handle is looked up as its C# wrapper with
		/// DoNotTransfer, because the JNI caller still owns that reference.
		/// </summary>
		static IntPtr n_GetActiveDataSet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The C# result goes back to Java as a new local JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.ActiveDataSet);
		}

		/// <summary>
		/// Reads the Java getActiveDataSet() that takes no arguments; GetActiveDataSet(int) further
		/// down binds the separate (I) overload.
		/// </summary>
		public virtual unsafe global::Com.Qualcomm.Vuforia.DataSet ActiveDataSet {
			[Register ("getActiveDataSet", "()Lcom/qualcomm/vuforia/DataSet;", "GetGetActiveDataSetHandler")]
			get {
				if (id_getActiveDataSet == IntPtr.Zero)
					id_getActiveDataSet = JNIEnv.GetMethodID (class_ref, "getActiveDataSet", "()Lcom/qualcomm/vuforia/DataSet;");
				// Example: for a plain ImageTracker, GetType() equals ThresholdType and the cached
				// ID is called virtually. For a C# subclass MyTracker the types differ, so the ID
				// is looked up on ThresholdClass on every call and invoked nonvirtually. That
				// skips MyTracker's override and avoids looping back through n_GetActiveDataSet.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (JNIEnv.CallObjectMethod  (Handle, id_getActiveDataSet), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActiveDataSet", "()Lcom/qualcomm/vuforia/DataSet;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Uses the same lazy caching as the other handler getters, here for a callback that
		/// returns an int.
		/// </summary>
		static Delegate GetGetActiveDataSetCountHandler ()
		{
			if (cb_getActiveDataSetCount == null)
				cb_getActiveDataSetCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetActiveDataSetCount);
			return cb_getActiveDataSetCount;
		}

		static int n_GetActiveDataSetCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int needs no handle conversion, so the property value goes back to Java
			// unchanged.
			return __this.ActiveDataSetCount;
		}

		public virtual unsafe int ActiveDataSetCount {
			[Register ("getActiveDataSetCount", "()I", "GetGetActiveDataSetCountHandler")]
			get {
				if (id_getActiveDataSetCount == IntPtr.Zero)
					id_getActiveDataSetCount = JNIEnv.GetMethodID (class_ref, "getActiveDataSetCount", "()I");
				// Makes the same virtual or nonvirtual choice as ActiveDataSet, using the Int call
				// variants for the int result.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getActiveDataSetCount);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActiveDataSetCount", "()I"));
			}
		}

		static Delegate GetGetImageTargetBuilderHandler ()
		{
			if (cb_getImageTargetBuilder == null)
				cb_getImageTargetBuilder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageTargetBuilder);
			return cb_getImageTargetBuilder;
		}

		static IntPtr n_GetImageTargetBuilder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The builder goes back to Java as a fresh local reference, as the other object
			// results do.
			return JNIEnv.ToLocalJniHandle (__this.ImageTargetBuilder);
		}

		/// <summary>
		/// Java returns a local reference, and TransferLocalRef lets GetObject take it over while
		/// wrapping it as a C# ImageTargetBuilder.
		/// </summary>
		public virtual unsafe global::Com.Qualcomm.Vuforia.ImageTargetBuilder ImageTargetBuilder {
			[Register ("getImageTargetBuilder", "()Lcom/qualcomm/vuforia/ImageTargetBuilder;", "GetGetImageTargetBuilderHandler")]
			get {
				if (id_getImageTargetBuilder == IntPtr.Zero)
					id_getImageTargetBuilder = JNIEnv.GetMethodID (class_ref, "getImageTargetBuilder", "()Lcom/qualcomm/vuforia/ImageTargetBuilder;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetBuilder> (JNIEnv.CallObjectMethod  (Handle, id_getImageTargetBuilder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageTargetBuilder", "()Lcom/qualcomm/vuforia/ImageTargetBuilder;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTargetFinderHandler ()
		{
			if (cb_getTargetFinder == null)
				cb_getTargetFinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargetFinder);
			return cb_getTargetFinder;
		}

		static IntPtr n_GetTargetFinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The finder goes back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.TargetFinder);
		}

		/// <summary>
		/// Follows the same pattern as ImageTargetBuilder, returning the Java TargetFinder wrapped
		/// as a C# object.
		/// </summary>
		public virtual unsafe global::Com.Qualcomm.Vuforia.TargetFinder TargetFinder {
			[Register ("getTargetFinder", "()Lcom/qualcomm/vuforia/TargetFinder;", "GetGetTargetFinderHandler")]
			get {
				if (id_getTargetFinder == IntPtr.Zero)
					id_getTargetFinder = JNIEnv.GetMethodID (class_ref, "getTargetFinder", "()Lcom/qualcomm/vuforia/TargetFinder;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (JNIEnv.CallObjectMethod  (Handle, id_getTargetFinder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TargetFinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTargetFinder", "()Lcom/qualcomm/vuforia/TargetFinder;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The delegate takes the JNI environment, the receiver and the DataSet handle, and returns
		/// the boolean result.
		/// </summary>
		static Delegate GetActivateDataSet_Lcom_qualcomm_vuforia_DataSet_Handler ()
		{
			if (cb_activateDataSet_Lcom_qualcomm_vuforia_DataSet_ == null)
				cb_activateDataSet_Lcom_qualcomm_vuforia_DataSet_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ActivateDataSet_Lcom_qualcomm_vuforia_DataSet_);
			return cb_activateDataSet_Lcom_qualcomm_vuforia_DataSet_;
		}

		static bool n_ActivateDataSet_Lcom_qualcomm_vuforia_DataSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The DataSet argument is also wrapped without taking ownership, since the JNI caller
			// still owns native_p0.
			global::Com.Qualcomm.Vuforia.DataSet p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ActivateDataSet (p0);
			return __ret;
		}

		/// <summary>
		/// Passes the DataSet to Java as a JValue that carries its handle, and returns Java's
		/// boolean result directly.
		/// </summary>
		[Register ("activateDataSet", "(Lcom/qualcomm/vuforia/DataSet;)Z", "GetActivateDataSet_Lcom_qualcomm_vuforia_DataSet_Handler")]
		public virtual unsafe bool ActivateDataSet (global::Com.Qualcomm.Vuforia.DataSet p0)
		{
			if (id_activateDataSet_Lcom_qualcomm_vuforia_DataSet_ == IntPtr.Zero)
				id_activateDataSet_Lcom_qualcomm_vuforia_DataSet_ = JNIEnv.GetMethodID (class_ref, "activateDataSet", "(Lcom/qualcomm/vuforia/DataSet;)Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_activateDataSet_Lcom_qualcomm_vuforia_DataSet_, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "activateDataSet", "(Lcom/qualcomm/vuforia/DataSet;)Z"), new JValue (p0));
		}

		static Delegate GetCreateDataSetHandler ()
		{
			if (cb_createDataSet == null)
				cb_createDataSet = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateDataSet);
			return cb_createDataSet;
		}

		/// <summary>
		/// Whatever DataSet the C# CreateDataSet returns goes to Java as a new local reference.
		/// </summary>
		static IntPtr n_CreateDataSet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateDataSet ());
		}

		/// <summary>
		/// Each call asks Java for a DataSet and wraps the reference it returns; the C# side keeps
		/// no list of data sets.
		/// </summary>
		[Register ("createDataSet", "()Lcom/qualcomm/vuforia/DataSet;", "GetCreateDataSetHandler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.DataSet CreateDataSet ()
		{
			if (id_createDataSet == IntPtr.Zero)
				id_createDataSet = JNIEnv.GetMethodID (class_ref, "createDataSet", "()Lcom/qualcomm/vuforia/DataSet;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (JNIEnv.CallObjectMethod  (Handle, id_createDataSet), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createDataSet", "()Lcom/qualcomm/vuforia/DataSet;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetDeactivateDataSet_Lcom_qualcomm_vuforia_DataSet_Handler ()
		{
			if (cb_deactivateDataSet_Lcom_qualcomm_vuforia_DataSet_ == null)
				cb_deactivateDataSet_Lcom_qualcomm_vuforia_DataSet_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeactivateDataSet_Lcom_qualcomm_vuforia_DataSet_);
			return cb_deactivateDataSet_Lcom_qualcomm_vuforia_DataSet_;
		}

		/// <summary>
		/// Works like the activate callback: it wraps the receiver and the argument without
		/// ownership, calls the C# virtual method and returns its bool.
		/// </summary>
		static bool n_DeactivateDataSet_Lcom_qualcomm_vuforia_DataSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.DataSet p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeactivateDataSet (p0);
			return __ret;
		}

		/// <summary>
		/// Uses the same call path as ActivateDataSet, with the same DataSet-to-boolean signature
		/// but the Java method deactivateDataSet.
		/// </summary>
		[Register ("deactivateDataSet", "(Lcom/qualcomm/vuforia/DataSet;)Z", "GetDeactivateDataSet_Lcom_qualcomm_vuforia_DataSet_Handler")]
		public virtual unsafe bool DeactivateDataSet (global::Com.Qualcomm.Vuforia.DataSet p0)
		{
			if (id_deactivateDataSet_Lcom_qualcomm_vuforia_DataSet_ == IntPtr.Zero)
				id_deactivateDataSet_Lcom_qualcomm_vuforia_DataSet_ = JNIEnv.GetMethodID (class_ref, "deactivateDataSet", "(Lcom/qualcomm/vuforia/DataSet;)Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_deactivateDataSet_Lcom_qualcomm_vuforia_DataSet_, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deactivateDataSet", "(Lcom/qualcomm/vuforia/DataSet;)Z"), new JValue (p0));
		}

		static Delegate GetDestroyDataSet_Lcom_qualcomm_vuforia_DataSet_Handler ()
		{
			if (cb_destroyDataSet_Lcom_qualcomm_vuforia_DataSet_ == null)
				cb_destroyDataSet_Lcom_qualcomm_vuforia_DataSet_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DestroyDataSet_Lcom_qualcomm_vuforia_DataSet_);
			return cb_destroyDataSet_Lcom_qualcomm_vuforia_DataSet_;
		}

		/// <summary>
		/// Works like the activate and deactivate callbacks, but calls DestroyDataSet.
		/// </summary>
		static bool n_DestroyDataSet_Lcom_qualcomm_vuforia_DataSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.DataSet p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DestroyDataSet (p0);
			return __ret;
		}

		/// <summary>
		/// Calls Java's destroyDataSet. The C# DataSet wrapper passed in is not disposed here.
		/// </summary>
		[Register ("destroyDataSet", "(Lcom/qualcomm/vuforia/DataSet;)Z", "GetDestroyDataSet_Lcom_qualcomm_vuforia_DataSet_Handler")]
		public virtual unsafe bool DestroyDataSet (global::Com.Qualcomm.Vuforia.DataSet p0)
		{
			if (id_destroyDataSet_Lcom_qualcomm_vuforia_DataSet_ == IntPtr.Zero)
				id_destroyDataSet_Lcom_qualcomm_vuforia_DataSet_ = JNIEnv.GetMethodID (class_ref, "destroyDataSet", "(Lcom/qualcomm/vuforia/DataSet;)Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_destroyDataSet_Lcom_qualcomm_vuforia_DataSet_, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "destroyDataSet", "(Lcom/qualcomm/vuforia/DataSet;)Z"), new JValue (p0));
		}

		/// <summary>
		/// The handler for the indexed overload takes an extra int argument in its delegate.
		/// </summary>
		static Delegate GetGetActiveDataSet_IHandler ()
		{
			if (cb_getActiveDataSet_I == null)
				cb_getActiveDataSet_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetActiveDataSet_I);
			return cb_getActiveDataSet_I;
		}

		/// <summary>
		/// The int index arrives as a plain value and is passed straight to GetActiveDataSet.
		/// </summary>
		static IntPtr n_GetActiveDataSet_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetActiveDataSet (p0));
		}

		/// <summary>
		/// Binds getActiveDataSet(int). It caches an ID separate from the parameterless getter's
		/// because JNI method IDs are chosen by name and signature.
		/// </summary>
		[Register ("getActiveDataSet", "(I)Lcom/qualcomm/vuforia/DataSet;", "GetGetActiveDataSet_IHandler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.DataSet GetActiveDataSet (int p0)
		{
			if (id_getActiveDataSet_I == IntPtr.Zero)
				id_getActiveDataSet_I = JNIEnv.GetMethodID (class_ref, "getActiveDataSet", "(I)Lcom/qualcomm/vuforia/DataSet;");
			// Example: GetActiveDataSet(1) sends JValue(1) as the only argument, and the Java side
			// decides which data set index 1 refers to.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (JNIEnv.CallObjectMethod  (Handle, id_getActiveDataSet_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.DataSet> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActiveDataSet", "(I)Lcom/qualcomm/vuforia/DataSet;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The method is static, so there is no receiver and no virtual or nonvirtual choice. Its
		/// empty handler string means Java has no callback into C# for it.
		/// </summary>
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/ImageTracker;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.ImageTracker p0)
		{
			// A static Java method needs GetStaticMethodID, and the ID is then called with
			// CallStaticLongMethod on class_ref.
			if (id_getCPtr_Lcom_qualcomm_vuforia_ImageTracker_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_ImageTracker_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/ImageTracker;)J");
			// The ImageTracker argument is passed as a JValue carrying its handle, and Java's long
			// comes back unchanged.
			return JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_ImageTracker_, new JValue (p0));
		}

		/// <summary>
		/// The delegate takes a bool and returns a bool: the flag passed in and Java's reply.
		/// </summary>
		static Delegate GetPersistExtendedTracking_ZHandler ()
		{
			if (cb_persistExtendedTracking_Z == null)
				cb_persistExtendedTracking_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_PersistExtendedTracking_Z);
			return cb_persistExtendedTracking_Z;
		}

		/// <summary>
		/// Bool parameters and results cross JNI as values, so no wrapping is needed either way.
		/// </summary>
		static bool n_PersistExtendedTracking_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PersistExtendedTracking (p0);
		}

		/// <summary>
		/// Sends the single boolean as a JValue and returns Java's boolean reply, using the usual
		/// threshold dispatch.
		/// </summary>
		[Register ("persistExtendedTracking", "(Z)Z", "GetPersistExtendedTracking_ZHandler")]
		public virtual unsafe bool PersistExtendedTracking (bool p0)
		{
			if (id_persistExtendedTracking_Z == IntPtr.Zero)
				id_persistExtendedTracking_Z = JNIEnv.GetMethodID (class_ref, "persistExtendedTracking", "(Z)Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_persistExtendedTracking_Z, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "persistExtendedTracking", "(Z)Z"), new JValue (p0));
		}

		/// <summary>
		/// This handler serves the boolean callback of ResetExtendedTracking, which takes no
		/// arguments.
		/// </summary>
		static Delegate GetResetExtendedTrackingHandler ()
		{
			if (cb_resetExtendedTracking == null)
				cb_resetExtendedTracking = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ResetExtendedTracking);
			return cb_resetExtendedTracking;
		}

		static bool n_ResetExtendedTracking (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResetExtendedTracking ();
		}

		/// <summary>
		/// Uses the same dispatch pattern as PersistExtendedTracking, without arguments.
		/// </summary>
		[Register ("resetExtendedTracking", "()Z", "GetResetExtendedTrackingHandler")]
		public virtual unsafe bool ResetExtendedTracking ()
		{
			if (id_resetExtendedTracking == IntPtr.Zero)
				id_resetExtendedTracking = JNIEnv.GetMethodID (class_ref, "resetExtendedTracking", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_resetExtendedTracking);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetExtendedTracking", "()Z"));
		}
		/// <summary>
		/// This static property finds its method ID with GetStaticMethodID on class_ref and wraps
		/// the result as a C# Vuforia Type.
		/// </summary>
		public static unsafe global::Com.Qualcomm.Vuforia.Type ClassType {
			[Register ("getClassType", "()Lcom/qualcomm/vuforia/Type;", "GetGetClassTypeHandler")]
			get {
				if (id_getClassType == IntPtr.Zero)
					id_getClassType = JNIEnv.GetStaticMethodID (class_ref, "getClassType", "()Lcom/qualcomm/vuforia/Type;");
				// TransferLocalRef lets GetObject take over the returned local reference while it
				// wraps it.
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getClassType), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

}
