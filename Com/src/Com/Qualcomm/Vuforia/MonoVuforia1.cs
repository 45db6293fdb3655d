/*
 * Binds the Java class com/qualcomm/vuforia/Matrix34F to a managed Java.Lang.Object subclass over
 * JNI. It follows the same pattern throughout: JNI method and field IDs are looked up once and
 * cached in statics, and calls are virtual for an exact Matrix34F and nonvirtual against
 * ThresholdClass for managed subclasses. Java can reach managed overrides of delete, getData and
 * setData through the handler delegates named in their Register attributes. Float data crosses the
 * boundary by copying between managed and Java arrays, so the setters and callbacks copy changes
 * back after each call.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Matrix34F']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/Matrix34F", DoNotGenerateAcw=true)]
	public class Matrix34F : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI field ID of the boolean swigCMemOwn, shared by the getter and the setter;
		/// whichever runs first looks it up.
		/// </summary>
		static IntPtr swigCMemOwn_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Matrix34F']/field[@name='swigCMemOwn']"
		[Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			get {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				// Reads the field of this instance's Java peer directly, so no Java method runs
				// and a subclass cannot intercept the read.
				return JNIEnv.GetBooleanField  (Handle, swigCMemOwn_jfieldId);
			}
			set {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				// Writes the Java field directly; the new value is visible to Java code that reads
				// the field afterwards.
				JNIEnv.SetField (Handle, swigCMemOwn_jfieldId, value);
			}
		}
		
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Passes java_class_handle by ref to FindClass, so the class lookup is stored there for
		/// later reads.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/Matrix34F", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used with ThresholdType to choose between a virtual call and a nonvirtual call to this
		/// class's Java methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Matrix34F); }
		}

		protected Matrix34F (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Matrix34F']/constructor[@name='Matrix34F' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected Matrix34F (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already bound, so no new Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created from its runtime type, so its own Java type is
			// instantiated instead of Matrix34F.
			if (GetType () != typeof (Matrix34F)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID of the no-argument Java constructor, looked up only on the first direct
		/// Matrix34F construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Matrix34F']/constructor[@name='Matrix34F' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Matrix34F ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (Matrix34F)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_ctor_Lcom_qualcomm_vuforia_Matrix34F_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Matrix34F']/constructor[@name='Matrix34F' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Matrix34F']]"
		[Register (".ctor", "(Lcom/qualcomm/vuforia/Matrix34F;)V", "")]
		public unsafe Matrix34F (global::Com.Qualcomm.Vuforia.Matrix34F p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the other constructors when a Java peer is already bound.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (Matrix34F)) {
				// p0 is handed to the Java constructor as an object reference for both the
				// subclass path and the direct path.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/qualcomm/vuforia/Matrix34F;)V", new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/qualcomm/vuforia/Matrix34F;)V", new JValue (p0));
				return;
			}

			if (id_ctor_Lcom_qualcomm_vuforia_Matrix34F_ == IntPtr.Zero)
				id_ctor_Lcom_qualcomm_vuforia_Matrix34F_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/qualcomm/vuforia/Matrix34F;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_qualcomm_vuforia_Matrix34F_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_qualcomm_vuforia_Matrix34F_, new JValue (p0));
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
		/// Runs when Java calls delete on an object with a managed peer and forwards the call to
		/// the virtual Delete.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.Matrix34F __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Matrix34F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		static IntPtr id_delete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Matrix34F']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		protected virtual unsafe void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			// An exact Matrix34F calls Java virtually; a subclass calls Matrix34F's Java delete
			// nonvirtually, so a base call from an override does not loop back into managed code.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_Matrix34F_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Matrix34F']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Matrix34F']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/Matrix34F;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.Matrix34F p0)
		{
			// Static with no handler, so Java has no callback path here; it returns the long from
			// Java unchanged.
			if (id_getCPtr_Lcom_qualcomm_vuforia_Matrix34F_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_Matrix34F_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/Matrix34F;)J");
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_Matrix34F_, new JValue (p0));
			return __ret;
		}

		static Delegate cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.Matrix34F __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Matrix34F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the array returned by the managed GetData into a new Java float[]
			// that is returned to the Java caller.
			return JNIEnv.NewArray (__this.GetData ());
		}
#pragma warning restore 0169

		static IntPtr id_getData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Matrix34F']/method[@name='getData' and count(parameter)=0]"
		[Register ("getData", "()[F", "GetGetDataHandler")]
		public virtual unsafe float[] GetData ()
		{
			if (id_getData == IntPtr.Zero)
				id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()[F");
			// GetArray copies the Java float[] into a new managed array and, through
			// TransferLocalRef, takes over the local reference. Writes to the returned array reach
			// Java only if it is passed back through SetData.
			return GetType () == ThresholdType ?
				(float[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getData), JniHandleOwnership.TransferLocalRef, typeof (float)) :
				(float[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()[F")), JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		static Delegate cb_setData_arrayF;
#pragma warning disable 0169
		static Delegate GetSetData_arrayFHandler ()
		{
			if (cb_setData_arrayF == null)
				cb_setData_arrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_arrayF);
			return cb_setData_arrayF;
		}

		static void n_SetData_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.Matrix34F __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Matrix34F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// After the managed SetData returns, its elements are copied back into the Java array
			// so that the Java caller sees any in-place changes. This step is skipped when Java
			// passed null.
			float[] p0 = (float[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.SetData (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_setData_arrayF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Matrix34F']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='float[]']]"
		[Register ("setData", "([F)V", "GetSetData_arrayFHandler")]
		public virtual unsafe void SetData (float[] p0)
		{
			if (id_setData_arrayF == IntPtr.Zero)
				id_setData_arrayF = JNIEnv.GetMethodID (class_ref, "setData", "([F)V");
			// The managed array is copied into a new Java array; for example, a three-element p0
			// becomes a three-element Java float[].
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setData_arrayF, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setData", "([F)V"), new JValue (native_p0));
			// Copies the Java array back into p0 so that any writes Java made during setData reach
			// the caller, then releases the local reference. When p0 is null, neither step runs.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
