/*
 * Wraps a Java word-result object so .NET code can read its bounding box and class type through
 * JNI calls. The Java class reference and method IDs are looked up on first use and kept in static
 * fields, so later calls skip the lookup. The constructors either adopt an existing Java reference
 * or create a new Java instance. The Obb getter makes a virtual or non-virtual call depending on
 * whether the runtime type is a subclass, and n_GetObb lets Java call back into a .NET override of
 * Obb.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordResult']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/WordResult", DoNotGenerateAcw=true)]
	public class WordResult : global::Com.Qualcomm.Vuforia.TrackableResult {
		/// <summary>
		/// Passed by ref to FindClass through class_ref, so the resolved Java class can be stored
		/// here and reused on later accesses.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/WordResult", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding base class which Java class and .NET
		/// type this wrapper level stands for. Obb compares ThresholdType with GetType to choose
		/// its call path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WordResult); }
		}
      
		/// <summary>
		/// Wraps an existing Java reference. The transfer value says whether this wrapper takes
		/// ownership of the handle.
		/// </summary>
		protected WordResult (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}
		
		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordResult']/constructor[@name='WordResult' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected WordResult (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// For a .NET subclass, the instance is created from the runtime type, so the Java peer
			// matches the subclass rather than WordResult itself.
			if (GetType () != typeof (WordResult)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// The constructor ID is resolved once and cached here for every later construction.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_getClassType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordResult']/method[@name='getClassType' and count(parameter)=0]"
		public static unsafe global::Com.Qualcomm.Vuforia.Type ClassType {
			[Register ("getClassType", "()Lcom/qualcomm/vuforia/Type;", "GetGetClassTypeHandler")]
			get {
				if (id_getClassType == IntPtr.Zero)
					id_getClassType = JNIEnv.GetStaticMethodID (class_ref, "getClassType", "()Lcom/qualcomm/vuforia/Type;");
				// TransferLocalRef lets the returned wrapper take over the local reference
				// produced by the static call.
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getClassType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getObb;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate registered for getObb. It is created once and cached in cb_getObb.
		/// </summary>
		static Delegate GetGetObbHandler ()
		{
			if (cb_getObb == null)
				cb_getObb = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetObb);
			return cb_getObb;
		}

		/// <summary>
		/// Runs when Java calls getObb on a .NET subclass. It finds the managed wrapper without
		/// taking ownership of native__this, reads its Obb property, and returns a new local JNI
		/// handle for the result.
		/// </summary>
		static IntPtr n_GetObb (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.WordResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Obb);
		}
#pragma warning restore 0169

		static IntPtr id_getObb;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordResult']/method[@name='getObb' and count(parameter)=0]"
		public virtual unsafe global::Com.Qualcomm.Vuforia.Obb2D Obb {
			[Register ("getObb", "()Lcom/qualcomm/vuforia/Obb2D;", "GetGetObbHandler")]
			get {
				if (id_getObb == IntPtr.Zero)
					id_getObb = JNIEnv.GetMethodID (class_ref, "getObb", "()Lcom/qualcomm/vuforia/Obb2D;");
				// When the object is exactly WordResult, a normal virtual call is made. For
				// subclasses, the call is non-virtual against this class, so an override that
				// calls the base getter does not loop back into itself through n_GetObb.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Obb2D> (JNIEnv.CallObjectMethod  (Handle, id_getObb), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Obb2D> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getObb", "()Lcom/qualcomm/vuforia/Obb2D;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_WordResult_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordResult']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.WordResult']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/WordResult;)J", "")]
		protected static long GetCPtr (global::Com.Qualcomm.Vuforia.WordResult p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_WordResult_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_WordResult_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/WordResult;)J");
			// The wrapper p0 is passed as a JNI object argument, and the returned long is handed
			// back unchanged.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_WordResult_, new JValue (p0));
			return __ret;
		}

	}
}
