/*
 * Gives C# access to a Java class through JNI, with the same caching scheme as Tool: class_ref
 * finds the class once, and each field, constructor and method ID is looked up on first use and
 * stored in a static field. It has only object lifecycle members. These are two constructors that
 * create either the exact Java class or a managed subclass's Java type, the "swigCMemOwn" boolean
 * field accessor, Delete with its callback pair for Java-to-managed dispatch, and GetCPtr, which
 * returns a Java long.
 */
using System;

using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackableSource']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/TrackableSource", DoNotGenerateAcw=true)]
	public class TrackableSource : global::Java.Lang.Object {
		/// <summary>
		/// Cached field ID for "swigCMemOwn", filled by whichever SwigCMemOwn accessor runs first.
		/// </summary>
		static IntPtr swigCMemOwn_jfieldId;
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Caches the handle in java_class_handle so the lookup by name runs only once.
				return JNIEnv.FindClass ("com/qualcomm/vuforia/TrackableSource", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Delete compares GetType() with this to choose between a virtual and a nonvirtual call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TrackableSource); }
		}

		protected TrackableSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			get {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				// Reads the field on this object's Java handle, so the Java object must already
				// exist.
				return JNIEnv.GetBooleanField (Handle, swigCMemOwn_jfieldId);
			}
			set {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				JNIEnv.SetField (Handle, swigCMemOwn_jfieldId, value);
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackableSource']/constructor[@name='TrackableSource' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected TrackableSource (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java peer was already made, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass creates its own Java type, found from GetType(), so its overrides can
			// call back into managed code. The cached ID serves only the exact class.
			if (GetType () != typeof (TrackableSource)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			// TransferLocalRef passes the new local reference to this wrapper, and
			// FinishCreateInstance then runs the Java constructor on it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}
		static IntPtr id_ctor_JZ;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackableSource']/constructor[@name='TrackableSource' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TrackableSource ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (TrackableSource)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
		static IntPtr id_ctor;

		static Delegate cb_delete;
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Called from Java for a subclass's delete. It gets the managed wrapper without taking
		/// over the reference and runs the virtual Delete.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.TrackableSource __this = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.TrackableSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackableSource']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		protected virtual unsafe void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			// A subclass calls the Java TrackableSource delete nonvirtually, so base.Delete()
			// cannot loop back into the override. That branch looks up its ID on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}
		static IntPtr id_delete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='TrackableSource']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.TrackableSource']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/TrackableSource;)J", "")]
		protected static unsafe long GetCPtr (Com.Qualcomm.Vuforia.TrackableSource p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_TrackableSource_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_TrackableSource_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/TrackableSource;)J");
			// Returns the Java long unchanged.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_TrackableSource_, new JValue (p0));
			return __ret;
		}
		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_TrackableSource_;
	}
}
