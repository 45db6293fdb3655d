/*
 * Exposes a Java class's static helpers and its object lifecycle to C# through JNI calls. Every
 * member follows one pattern: class_ref finds the Java class once and caches it, each method or
 * field ID is looked up on first use and kept in its own static field, and the call is then made
 * with arguments packed as JValue. Returned Java objects are wrapped with GetObject, which takes
 * over the local reference. Delete works with GetDeleteHandler and n_Delete so that a Java-side
 * call to delete can reach a managed override. The constructors either create the exact Java class
 * or the Java type of a managed subclass.
 */
using System;

using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/Tool", DoNotGenerateAcw=true)]
	public class Tool : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for the Java boolean field "swigCMemOwn". IntPtr.Zero means it has
		/// not been looked up yet, and both accessors of SwigCMemOwn fill it on first use.
		/// </summary>
		static IntPtr swigCMemOwn_jfieldId;
		/// <summary>
		/// JNIEnv.FindClass fills this slot with the class handle. It stays IntPtr.Zero until
		/// class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passes java_class_handle by ref, so the lookup by name happens once and later reads
		/// reuse the cached handle. Every method ID lookup and every static call in this class goes
		/// through this property.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/Tool", ref java_class_handle);
			}
		}

		/// <summary>
		/// Delete uses this as the class whose own delete implementation is called when the
		/// instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Delete compares this against GetType(). An exact match means the object is a plain Tool,
		/// and a normal virtual call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Tool); }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object. transfer tells the
		/// base class whether to take over, copy or leave that reference.
		/// </summary>
		protected Tool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Reads and writes the Java instance field directly through Handle, so it needs a live
		/// Java object. The "Z" signature marks the field as a Java boolean.
		/// </summary>
		[global::Android.Runtime.Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			get {
				// The getter and setter share the cached field ID, so whichever runs first does
				// the lookup.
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
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/constructor[@name='Tool' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected Tool (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object must be an instance of that subclass's own
			// Java type, found from GetType(), so its overrides can reach managed code. The cached
			// constructor ID only fits the exact Tool class.
			if (GetType () != typeof (Tool)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance allocates the object and FinishCreateInstance runs the
				// constructor. SetHandle sits between them, so this wrapper already holds the
				// handle when the Java constructor runs.
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// The "(JZ)V" signature names a Java constructor taking a long and a boolean. Its ID
			// is looked up once and reused for every later plain Tool.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			// TransferLocalRef hands the new local reference to this object, which manages it from
			// then on.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}
		/// <summary>
		/// Cached "(JZ)V" constructor ID, shared by all instances and filled lazily.
		/// </summary>
		static IntPtr id_ctor_JZ;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/constructor[@name='Tool' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Tool ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the two-argument constructor: an existing handle means the Java
			// object is already in place.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass again creates its own Java type, here through the no-argument "()V"
			// constructor.
			if (GetType () != typeof (Tool)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Caches the "()V" constructor ID of the exact Java class on first use.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
		static IntPtr id_ctor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='convertPose2GLMatrix' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Matrix34F']]"
		[Register ("convertPose2GLMatrix", "(Lcom/qualcomm/vuforia/Matrix34F;)Lcom/qualcomm/vuforia/Matrix44F;", "")]
		public static unsafe Com.Qualcomm.Vuforia.Matrix44F ConvertPose2GLMatrix (Com.Qualcomm.Vuforia.Matrix34F p0)
		{
			// The Java static method convertPose2GLMatrix takes a Matrix34F and returns a
			// Matrix44F. Its ID is looked up once by name and full signature.
			if (id_convertPose2GLMatrix_Lcom_qualcomm_vuforia_Matrix34F_ == IntPtr.Zero)
				id_convertPose2GLMatrix_Lcom_qualcomm_vuforia_Matrix34F_ = JNIEnv.GetStaticMethodID (class_ref, "convertPose2GLMatrix", "(Lcom/qualcomm/vuforia/Matrix34F;)Lcom/qualcomm/vuforia/Matrix44F;");
			// The returned local reference goes to GetObject with TransferLocalRef, so the
			// Matrix44F wrapper handed back to the caller owns it.
			Com.Qualcomm.Vuforia.Matrix44F __ret = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Matrix44F> (JNIEnv.CallStaticObjectMethod  (class_ref, id_convertPose2GLMatrix_Lcom_qualcomm_vuforia_Matrix34F_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		static IntPtr id_convertPose2GLMatrix_Lcom_qualcomm_vuforia_Matrix34F_;

		/// <summary>
		/// Cached delegate for n_Delete, created once on demand.
		/// </summary>
		static Delegate cb_delete;
		/// <summary>
		/// Delete's Register attribute names this method. The runtime uses the delegate it returns
		/// when a managed subclass overrides Delete and the Java side calls delete.
		/// </summary>
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Entry point from Java, where jnienv and native__this are the raw JNI environment and
		/// object. It gets the managed wrapper for that object and dispatches to the virtual
		/// Delete, so a subclass override runs.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller for the
			// length of this call, so the wrapper must not take it over.
			global::Com.Qualcomm.Vuforia.Tool __this = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		protected virtual unsafe void Delete ()
		{
			// Caches the ID used for the virtual call on a plain Tool.
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			// An exact Tool gets a normal virtual call. For a subclass, the Java peer's delete
			// leads back into managed code, so base.Delete() must call the Java Tool
			// implementation nonvirtually or it would loop back into the override. That branch
			// looks up its method ID on every call instead of using id_delete.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}
		static IntPtr id_delete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Tool']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/Tool;)J", "")]
		protected static unsafe long GetCPtr (Com.Qualcomm.Vuforia.Tool p0)
		{
			// getCPtr is static on the Java side and takes the Tool whose value is wanted. Its ID
			// is cached like the others.
			if (id_getCPtr_Lcom_qualcomm_vuforia_Tool_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_Tool_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/Tool;)J");
			// The Java long is returned unchanged; to this code it is only a number.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_Tool_, new JValue (p0));
			return __ret;
		}
		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_Tool_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='getProjectionGL' and count(parameter)=3 and parameter[1][@type='com.qualcomm.vuforia.CameraCalibration'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("getProjectionGL", "(Lcom/qualcomm/vuforia/CameraCalibration;FF)Lcom/qualcomm/vuforia/Matrix44F;", "")]
		public static unsafe Com.Qualcomm.Vuforia.Matrix44F GetProjectionGL (Com.Qualcomm.Vuforia.CameraCalibration p0, float p1, float p2)
		{
			// getProjectionGL takes a CameraCalibration and two floats, matching the "FF" in its
			// signature, and returns a Matrix44F.
			if (id_getProjectionGL_Lcom_qualcomm_vuforia_CameraCalibration_FF == IntPtr.Zero)
				id_getProjectionGL_Lcom_qualcomm_vuforia_CameraCalibration_FF = JNIEnv.GetStaticMethodID (class_ref, "getProjectionGL", "(Lcom/qualcomm/vuforia/CameraCalibration;FF)Lcom/qualcomm/vuforia/Matrix44F;");
			// Arguments are passed as JValue in the order p0, p1, p2, and the result wrapper takes
			// over the returned local reference.
			Com.Qualcomm.Vuforia.Matrix44F __ret = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Matrix44F> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getProjectionGL_Lcom_qualcomm_vuforia_CameraCalibration_FF, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		static IntPtr id_getProjectionGL_Lcom_qualcomm_vuforia_CameraCalibration_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='multiply' and count(parameter)=2 and parameter[1][@type='com.qualcomm.vuforia.Matrix34F'] and parameter[2][@type='com.qualcomm.vuforia.Matrix34F']]"
		[Register ("multiply", "(Lcom/qualcomm/vuforia/Matrix34F;Lcom/qualcomm/vuforia/Matrix34F;)Lcom/qualcomm/vuforia/Matrix34F;", "")]
		public static unsafe Com.Qualcomm.Vuforia.Matrix34F Multiply (Com.Qualcomm.Vuforia.Matrix34F p0, Com.Qualcomm.Vuforia.Matrix34F p1)
		{
			// First of three overloads that share the Java name "multiply". Each keeps its own ID
			// field because JNI picks the method by its full signature; here two Matrix34F go in
			// and a Matrix34F comes out.
			if (id_multiply_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Matrix34F_ == IntPtr.Zero)
				id_multiply_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Matrix34F_ = JNIEnv.GetStaticMethodID (class_ref, "multiply", "(Lcom/qualcomm/vuforia/Matrix34F;Lcom/qualcomm/vuforia/Matrix34F;)Lcom/qualcomm/vuforia/Matrix34F;");
			Com.Qualcomm.Vuforia.Matrix34F __ret = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Matrix34F> (JNIEnv.CallStaticObjectMethod  (class_ref, id_multiply_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Matrix34F_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		static IntPtr id_multiply_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Matrix34F_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='multiply' and count(parameter)=2 and parameter[1][@type='com.qualcomm.vuforia.Matrix44F'] and parameter[2][@type='com.qualcomm.vuforia.Matrix44F']]"
		[Register ("multiply", "(Lcom/qualcomm/vuforia/Matrix44F;Lcom/qualcomm/vuforia/Matrix44F;)Lcom/qualcomm/vuforia/Matrix44F;", "")]
		public static unsafe Com.Qualcomm.Vuforia.Matrix44F Multiply (Com.Qualcomm.Vuforia.Matrix44F p0, Com.Qualcomm.Vuforia.Matrix44F p1)
		{
			// The Java name is the same, but the signature with two Matrix44F arguments selects a
			// different Java method, so this ID is kept apart from the other overloads.
			if (id_multiply_Lcom_qualcomm_vuforia_Matrix44F_Lcom_qualcomm_vuforia_Matrix44F_ == IntPtr.Zero)
				id_multiply_Lcom_qualcomm_vuforia_Matrix44F_Lcom_qualcomm_vuforia_Matrix44F_ = JNIEnv.GetStaticMethodID (class_ref, "multiply", "(Lcom/qualcomm/vuforia/Matrix44F;Lcom/qualcomm/vuforia/Matrix44F;)Lcom/qualcomm/vuforia/Matrix44F;");
			Com.Qualcomm.Vuforia.Matrix44F __ret = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Matrix44F> (JNIEnv.CallStaticObjectMethod  (class_ref, id_multiply_Lcom_qualcomm_vuforia_Matrix44F_Lcom_qualcomm_vuforia_Matrix44F_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		static IntPtr id_multiply_Lcom_qualcomm_vuforia_Matrix44F_Lcom_qualcomm_vuforia_Matrix44F_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='multiply' and count(parameter)=2 and parameter[1][@type='com.qualcomm.vuforia.Vec4F'] and parameter[2][@type='com.qualcomm.vuforia.Matrix44F']]"
		[Register ("multiply", "(Lcom/qualcomm/vuforia/Vec4F;Lcom/qualcomm/vuforia/Matrix44F;)Lcom/qualcomm/vuforia/Vec4F;", "")]
		public static unsafe Com.Qualcomm.Vuforia.Vec4F Multiply (Com.Qualcomm.Vuforia.Vec4F p0, Com.Qualcomm.Vuforia.Matrix44F p1)
		{
			// This overload mixes argument types: a Vec4F and then a Matrix44F go in, in that
			// order, and a Vec4F comes back.
			if (id_multiply_Lcom_qualcomm_vuforia_Vec4F_Lcom_qualcomm_vuforia_Matrix44F_ == IntPtr.Zero)
				id_multiply_Lcom_qualcomm_vuforia_Vec4F_Lcom_qualcomm_vuforia_Matrix44F_ = JNIEnv.GetStaticMethodID (class_ref, "multiply", "(Lcom/qualcomm/vuforia/Vec4F;Lcom/qualcomm/vuforia/Matrix44F;)Lcom/qualcomm/vuforia/Vec4F;");
			Com.Qualcomm.Vuforia.Vec4F __ret = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Vec4F> (JNIEnv.CallStaticObjectMethod  (class_ref, id_multiply_Lcom_qualcomm_vuforia_Vec4F_Lcom_qualcomm_vuforia_Matrix44F_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		static IntPtr id_multiply_Lcom_qualcomm_vuforia_Vec4F_Lcom_qualcomm_vuforia_Matrix44F_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='multiplyGL' and count(parameter)=2 and parameter[1][@type='com.qualcomm.vuforia.Matrix44F'] and parameter[2][@type='com.qualcomm.vuforia.Matrix44F']]"
		[Register ("multiplyGL", "(Lcom/qualcomm/vuforia/Matrix44F;Lcom/qualcomm/vuforia/Matrix44F;)Lcom/qualcomm/vuforia/Matrix44F;", "")]
		public static unsafe Com.Qualcomm.Vuforia.Matrix44F MultiplyGL (Com.Qualcomm.Vuforia.Matrix44F p0, Com.Qualcomm.Vuforia.Matrix44F p1)
		{
			// multiplyGL has the same argument and result types as the Matrix44F multiply
			// overload, but it is a separate Java method with its own cached ID.
			if (id_multiplyGL_Lcom_qualcomm_vuforia_Matrix44F_Lcom_qualcomm_vuforia_Matrix44F_ == IntPtr.Zero)
				id_multiplyGL_Lcom_qualcomm_vuforia_Matrix44F_Lcom_qualcomm_vuforia_Matrix44F_ = JNIEnv.GetStaticMethodID (class_ref, "multiplyGL", "(Lcom/qualcomm/vuforia/Matrix44F;Lcom/qualcomm/vuforia/Matrix44F;)Lcom/qualcomm/vuforia/Matrix44F;");
			Com.Qualcomm.Vuforia.Matrix44F __ret = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Matrix44F> (JNIEnv.CallStaticObjectMethod  (class_ref, id_multiplyGL_Lcom_qualcomm_vuforia_Matrix44F_Lcom_qualcomm_vuforia_Matrix44F_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		static IntPtr id_multiplyGL_Lcom_qualcomm_vuforia_Matrix44F_Lcom_qualcomm_vuforia_Matrix44F_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='projectPoint' and count(parameter)=3 and parameter[1][@type='com.qualcomm.vuforia.CameraCalibration'] and parameter[2][@type='com.qualcomm.vuforia.Matrix34F'] and parameter[3][@type='com.qualcomm.vuforia.Vec3F']]"
		[Register ("projectPoint", "(Lcom/qualcomm/vuforia/CameraCalibration;Lcom/qualcomm/vuforia/Matrix34F;Lcom/qualcomm/vuforia/Vec3F;)Lcom/qualcomm/vuforia/Vec2F;", "")]
		public static unsafe Com.Qualcomm.Vuforia.Vec2F ProjectPoint (Com.Qualcomm.Vuforia.CameraCalibration p0, Com.Qualcomm.Vuforia.Matrix34F p1, Com.Qualcomm.Vuforia.Vec3F p2)
		{
			// projectPoint takes a CameraCalibration, a Matrix34F and a Vec3F, in that order, and
			// returns a Vec2F.
			if (id_projectPoint_Lcom_qualcomm_vuforia_CameraCalibration_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_ == IntPtr.Zero)
				id_projectPoint_Lcom_qualcomm_vuforia_CameraCalibration_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_ = JNIEnv.GetStaticMethodID (class_ref, "projectPoint", "(Lcom/qualcomm/vuforia/CameraCalibration;Lcom/qualcomm/vuforia/Matrix34F;Lcom/qualcomm/vuforia/Vec3F;)Lcom/qualcomm/vuforia/Vec2F;");
			Com.Qualcomm.Vuforia.Vec2F __ret = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Vec2F> (JNIEnv.CallStaticObjectMethod  (class_ref, id_projectPoint_Lcom_qualcomm_vuforia_CameraCalibration_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		static IntPtr id_projectPoint_Lcom_qualcomm_vuforia_CameraCalibration_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='setRotation' and count(parameter)=3 and parameter[1][@type='com.qualcomm.vuforia.Matrix34F'] and parameter[2][@type='com.qualcomm.vuforia.Vec3F'] and parameter[3][@type='float']]"
		[Register ("setRotation", "(Lcom/qualcomm/vuforia/Matrix34F;Lcom/qualcomm/vuforia/Vec3F;F)V", "")]
		public static unsafe void SetRotation (Com.Qualcomm.Vuforia.Matrix34F p0, Com.Qualcomm.Vuforia.Vec3F p1, float p2)
		{
			// setRotation returns void, so the call yields nothing in C#. Any result must show up
			// in the Java objects passed in or in Java-side state.
			if (id_setRotation_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_F == IntPtr.Zero)
				id_setRotation_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_F = JNIEnv.GetStaticMethodID (class_ref, "setRotation", "(Lcom/qualcomm/vuforia/Matrix34F;Lcom/qualcomm/vuforia/Vec3F;F)V");
			// The float p2 is passed as a JValue float, matching the "F" at the end of the
			// signature.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setRotation_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_F, new JValue (p0), new JValue (p1), new JValue (p2));
		}
		static IntPtr id_setRotation_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Tool']/method[@name='setTranslation' and count(parameter)=2 and parameter[1][@type='com.qualcomm.vuforia.Matrix34F'] and parameter[2][@type='com.qualcomm.vuforia.Vec3F']]"
		[Register ("setTranslation", "(Lcom/qualcomm/vuforia/Matrix34F;Lcom/qualcomm/vuforia/Vec3F;)V", "")]
		public static unsafe void SetTranslation (Com.Qualcomm.Vuforia.Matrix34F p0, Com.Qualcomm.Vuforia.Vec3F p1)
		{
			// Like SetRotation, this returns nothing; it takes a Matrix34F and a Vec3F.
			if (id_setTranslation_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_ == IntPtr.Zero)
				id_setTranslation_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_ = JNIEnv.GetStaticMethodID (class_ref, "setTranslation", "(Lcom/qualcomm/vuforia/Matrix34F;Lcom/qualcomm/vuforia/Vec3F;)V");
			// Both arguments go in signature order, and there is no return value to wrap.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setTranslation_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_, new JValue (p0), new JValue (p1));
		}
		static IntPtr id_setTranslation_Lcom_qualcomm_vuforia_Matrix34F_Lcom_qualcomm_vuforia_Vec3F_;
	}
}
