/*
 * Wraps the Java class com/qualcomm/vuforia/ImageTargetBuilder so managed code can call its scan,
 * build, quality, source and delete methods through JNI, and so Java can call back into managed
 * overrides of them. Each member looks up a JNI method or field ID on first use, caches it in a
 * static field, and calls it on the peer's Handle. It switches to a nonvirtual call on
 * ThresholdClass when the instance is a managed subclass. The static n_ methods, reached through
 * the delegates returned by the Get...Handler methods named in each Register attribute, turn
 * incoming Java calls into calls on the managed object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Qualcomm.Vuforia {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/ImageTargetBuilder", DoNotGenerateAcw=true)]
	public class ImageTargetBuilder : global::Java.Lang.Object {

		/// <summary>
		/// Field ID for the Java field swigCMemOwn, filled lazily by whichever SwigCMemOwn accessor
		/// runs first and then shared by all instances.
		/// </summary>
		static IntPtr swigCMemOwn_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder']/field[@name='swigCMemOwn']"
		[Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			// Reads the Java field directly on this peer's Handle; the "Z" signature means a JNI
			// boolean, so the lookup only matches a field of that name with that type.
			get {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				return JNIEnv.GetBooleanField (Handle, swigCMemOwn_jfieldId);
			}
			// Writes the same field through the same cached ID that the getter uses.
			set {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				JNIEnv.SetField (Handle, swigCMemOwn_jfieldId, value);
			}
		}
		/// <summary>
		/// FindClass stores the global class reference in java_class_handle through the ref
		/// argument, so only the first access searches for the class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/ImageTargetBuilder", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let each method tell whether it runs on exactly this
		/// class, which takes a normal virtual call, or on a managed subclass, which takes a
		/// nonvirtual call to this class's Java method.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ImageTargetBuilder); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that reference or leaves it with the caller.
		/// </summary>
		protected ImageTargetBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cache slot for the global class reference that class_ref fills; zero until the first
		/// lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder']/constructor[@name='ImageTargetBuilder' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected ImageTargetBuilder (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so the
			// constructor returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets a Java instance of its own type, so its overrides are
			// visible to Java; the signature is passed as text because the cached ID below belongs
			// only to this exact class.
			if (GetType () != typeof (ImageTargetBuilder)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance supplies the Java object and SetHandle takes over its local
				// reference before FinishCreateInstance runs the (long, boolean) constructor, so
				// the peer is already registered while that constructor executes.
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// For the exact class, the constructor ID is looked up once and reused by later
			// constructions.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		static Delegate cb_getFrameQuality;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that Java's getFrameQuality dispatch uses to reach managed code; it
		/// is built once and kept reachable in cb_getFrameQuality.
		/// </summary>
		static Delegate GetGetFrameQualityHandler ()
		{
			if (cb_getFrameQuality == null)
				cb_getFrameQuality = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameQuality);
			return cb_getFrameQuality;
		}

		/// <summary>
		/// Runs when Java calls getFrameQuality on a managed subclass: it finds the managed peer
		/// for native__this without taking ownership of that reference and returns its
		/// FrameQuality, which may be an override.
		/// </summary>
		static int n_GetFrameQuality (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTargetBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameQuality;
		}
#pragma warning restore 0169

		static IntPtr id_getFrameQuality;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder']/method[@name='getFrameQuality' and count(parameter)=0]"
		public virtual unsafe int FrameQuality {
			[Register ("getFrameQuality", "()I", "GetGetFrameQualityHandler")]
			get {
				if (id_getFrameQuality == IntPtr.Zero)
					id_getFrameQuality = JNIEnv.GetMethodID (class_ref, "getFrameQuality", "()I");
				// The exact type takes a normal virtual call. A subclass takes a nonvirtual call
				// on ThresholdClass, because a virtual call would reach the Java override that
				// forwards back to the managed override and loop; that path looks up its method ID
				// on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getFrameQuality);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameQuality", "()I"));
			}
		}

		static Delegate cb_getTrackableSource;
#pragma warning disable 0169
		static Delegate GetGetTrackableSourceHandler ()
		{
			if (cb_getTrackableSource == null)
				cb_getTrackableSource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackableSource);
			return cb_getTrackableSource;
		}

		static IntPtr n_GetTrackableSource (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTargetBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackableSource);
		}
#pragma warning restore 0169

		static IntPtr id_getTrackableSource;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder']/method[@name='getTrackableSource' and count(parameter)=0]"
		public virtual unsafe global::Com.Qualcomm.Vuforia.TrackableSource TrackableSource {
			[Register ("getTrackableSource", "()Lcom/qualcomm/vuforia/TrackableSource;", "GetGetTrackableSourceHandler")]
			get {
				if (id_getTrackableSource == IntPtr.Zero)
					id_getTrackableSource = JNIEnv.GetMethodID (class_ref, "getTrackableSource", "()Lcom/qualcomm/vuforia/TrackableSource;");
				// The Java method returns a local reference, and GetObject with TransferLocalRef
				// hands it to the returned wrapper, which then owns it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackableSource> (JNIEnv.CallObjectMethod (Handle, id_getTrackableSource), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackableSource> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackableSource", "()Lcom/qualcomm/vuforia/TrackableSource;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_build_Ljava_lang_String_F;
#pragma warning disable 0169
		static Delegate GetBuild_Ljava_lang_String_FHandler ()
		{
			if (cb_build_Ljava_lang_String_F == null)
				cb_build_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, float, bool>) n_Build_Ljava_lang_String_F);
			return cb_build_Ljava_lang_String_F;
		}

		/// <summary>
		/// Converts the incoming Java string to a managed string without releasing the caller's
		/// reference, then calls Build so that a managed override decides the result.
		/// </summary>
		static bool n_Build_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			global::Com.Qualcomm.Vuforia.ImageTargetBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Build (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_build_Ljava_lang_String_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder']/method[@name='build' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
		[Register ("build", "(Ljava/lang/String;F)Z", "GetBuild_Ljava_lang_String_FHandler")]
		public virtual unsafe bool Build (string p0, float p1)
		{
			if (id_build_Ljava_lang_String_F == IntPtr.Zero)
				id_build_Ljava_lang_String_F = JNIEnv.GetMethodID (class_ref, "build", "(Ljava/lang/String;F)Z");
			// The managed string is copied into a new Java string whose local reference this
			// method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_build_Ljava_lang_String_F, new JValue (native_p0), new JValue (p1));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "(Ljava/lang/String;F)Z"), new JValue (native_p0), new JValue (p1));
			// The reference is freed only after the call returns, since the Java method reads the
			// string during the call.
			JNIEnv.DeleteLocalRef (native_p0);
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
		/// Forwards a Java delete call to the managed Delete; Delete is protected, so from managed
		/// code only this type and its subclasses can call it.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTargetBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		static IntPtr id_delete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		protected virtual unsafe void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_ImageTargetBuilder_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.ImageTargetBuilder']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/ImageTargetBuilder;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.ImageTargetBuilder p0)
		{
			// getCPtr is static, so it uses a static method ID on class_ref and needs no virtual
			// or nonvirtual choice; the wrapper p0 is passed as the Java object argument.
			if (id_getCPtr_Lcom_qualcomm_vuforia_ImageTargetBuilder_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_ImageTargetBuilder_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/ImageTargetBuilder;)J");
			long __ret = JNIEnv.CallStaticLongMethod (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_ImageTargetBuilder_, new JValue (p0));
			return __ret;
		}

		static Delegate cb_startScan;
#pragma warning disable 0169
		static Delegate GetStartScanHandler ()
		{
			if (cb_startScan == null)
				cb_startScan = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartScan);
			return cb_startScan;
		}

		/// <summary>
		/// Forwards Java's startScan call to the managed StartScan, which a subclass may override.
		/// </summary>
		static void n_StartScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTargetBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartScan ();
		}
#pragma warning restore 0169

		static IntPtr id_startScan;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder']/method[@name='startScan' and count(parameter)=0]"
		[Register ("startScan", "()V", "GetStartScanHandler")]
		public virtual unsafe void StartScan ()
		{
			if (id_startScan == IntPtr.Zero)
				id_startScan = JNIEnv.GetMethodID (class_ref, "startScan", "()V");
			// StartScan and StopScan use the same virtual/nonvirtual split as FrameQuality and
			// return no result.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_startScan);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startScan", "()V"));
		}

		static Delegate cb_stopScan;
#pragma warning disable 0169
		static Delegate GetStopScanHandler ()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopScan);
			return cb_stopScan;
		}

		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTargetBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScan ();
		}
#pragma warning restore 0169

		static IntPtr id_stopScan;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder']/method[@name='stopScan' and count(parameter)=0]"
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		public virtual unsafe void StopScan ()
		{
			if (id_stopScan == IntPtr.Zero)
				id_stopScan = JNIEnv.GetMethodID (class_ref, "stopScan", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_stopScan);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopScan", "()V"));
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder.FRAME_QUALITY']"
		[global::Android.Runtime.Register ("com/qualcomm/vuforia/ImageTargetBuilder$FRAME_QUALITY", DoNotGenerateAcw=true)]
		public sealed class FRAME_QUALITY : global::Java.Lang.Object {


			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder.FRAME_QUALITY']/field[@name='FRAME_QUALITY_HIGH']"
			[Register ("FRAME_QUALITY_HIGH")]
			public const int FrameQualityHigh = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder.FRAME_QUALITY']/field[@name='FRAME_QUALITY_LOW']"
			[Register ("FRAME_QUALITY_LOW")]
			public const int FrameQualityLow = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder.FRAME_QUALITY']/field[@name='FRAME_QUALITY_MEDIUM']"
			[Register ("FRAME_QUALITY_MEDIUM")]
			public const int FrameQualityMedium = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetBuilder.FRAME_QUALITY']/field[@name='FRAME_QUALITY_NONE']"
			[Register ("FRAME_QUALITY_NONE")]
			public const int FrameQualityNone = (int) -1;
			/// <summary>
			/// The constants above are compile-time ints, from FrameQualityNone at -1 up to
			/// FrameQualityHigh at 2, so they are never read through JNI. This cache is separate
			/// from the outer class's because it resolves the distinct class
			/// ImageTargetBuilder$FRAME_QUALITY.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/qualcomm/vuforia/ImageTargetBuilder$FRAME_QUALITY", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FRAME_QUALITY); }
			}

			/// <summary>
			/// Internal, so code outside the assembly cannot construct one directly; it wraps an
			/// existing Java reference under the given ownership.
			/// </summary>
			internal FRAME_QUALITY (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
