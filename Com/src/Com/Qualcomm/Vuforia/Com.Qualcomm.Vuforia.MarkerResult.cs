/*
 * Wraps the Java class com/qualcomm/vuforia/MarkerResult with the same JNI pattern as Marker. It
 * provides a lazily cached class reference, a two-argument constructor that builds the Java peer,
 * and static calls for getClassType and getCPtr. It adds no instance members beyond those it
 * inherits from TrackableResult.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia {
	// Metadata.xml XPath reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerResult']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/MarkerResult", DoNotGenerateAcw=true)]
	public class MarkerResult : global::Com.Qualcomm.Vuforia.TrackableResult {

		/// <summary>
		/// Hides the inherited cached class handle so this class keeps its own, which FindClass
		/// fills on the first read of class_ref.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/MarkerResult", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report MarkerResult's own Java class and managed type
		/// in place of the base values.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MarkerResult); }
		}

		protected MarkerResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerResult']/constructor[@name='MarkerResult' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected unsafe MarkerResult (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a peer handle already exists, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets a Java object of its own Java type, found through GetType;
			// an exact MarkerResult uses the cached constructor ID instead.
			if (GetType () != typeof (MarkerResult)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			// The handle is set from the allocated object before FinishCreateInstance runs the
			// (JZ)V constructor with p0 and p1.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_getClassType;
		public static unsafe global::Com.Qualcomm.Vuforia.Type ClassType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerResult']/method[@name='getClassType' and count(parameter)=0]"
			[Register ("getClassType", "()Lcom/qualcomm/vuforia/Type;", "GetGetClassTypeHandler")]
			get {
				// This is a static call, so no type check is made; the new Type wrapper owns the
				// returned local reference.
				if (id_getClassType == IntPtr.Zero)
					id_getClassType = JNIEnv.GetStaticMethodID (class_ref, "getClassType", "()Lcom/qualcomm/vuforia/Type;");
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getClassType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_MarkerResult_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerResult']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.MarkerResult']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/MarkerResult;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.MarkerResult p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_MarkerResult_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_MarkerResult_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/MarkerResult;)J");
			// Passes p0 as an object reference and returns the Java long unchanged.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_MarkerResult_, new JValue (p0));
			return __ret;
		}
	}
}
