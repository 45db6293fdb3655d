/*
 * Wraps a Java class through JNI with cached class, field and method IDs. It also has a
 * constructor that creates the Java peer from a long and a bool, and a delete method that Java can
 * route back to a managed override. SwigCMemOwn reads and writes a Java boolean field directly
 * instead of calling a Java method.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/NonCopyable", DoNotGenerateAcw=true)]
	public class NonCopyable : global::Java.Lang.Object
	{
		/// <summary>
		/// Field ID resolved lazily by whichever accessor runs first, then shared by both.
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
				// Writes straight into the Java object's field, so no Java setter logic runs.
				JNIEnv.SetField (Handle, swigCMemOwn_jfieldId, value);
			}
		}

		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/NonCopyable", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NonCopyable); }
		}

		static IntPtr id_ctor_JZ;
		protected NonCopyable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[Register (".ctor", "(JZ)V", "")]
		protected NonCopyable (long p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java peer was already created, so the constructor stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass creates its Java object from its own type by signature, not from
			// this class's constructor ID.
			if (GetType () != typeof (NonCopyable)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		private static Delegate cb_delete;
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Callback from Java: resolves the existing wrapper without taking the reference and calls
		/// Delete, so a managed override runs.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.NonCopyable __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.NonCopyable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}

		static IntPtr id_delete;
		[Register ("delete", "()V", "GetDeleteHandler")]
		protected virtual unsafe void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			// A subclass calls the Java delete non-virtually, so the call does not loop back into
			// its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_NonCopyable_;
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/NonCopyable;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.NonCopyable p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_NonCopyable_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_NonCopyable_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/NonCopyable;)J");
			// Passes the wrapper's handle to the static Java getCPtr and returns its long result
			// as is.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_NonCopyable_, new JValue (p0));
			return __ret;
		}

	}
}
