/*
 * Wraps the Java class com/qualcomm/vuforia/ImageTargetResult, a subclass of TrackableResult. It
 * exposes the virtual-button count, lookups of a virtual-button result by index or by name, and a
 * static class-type query. Each member caches a JNI ID on first use, calls the Java method on the
 * peer's Handle, and wraps any returned object with GetObject so that the wrapper owns the local
 * reference. Instance methods switch to nonvirtual calls on ThresholdClass for managed subclasses,
 * and the n_ callbacks route calls made from Java into managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Qualcomm.Vuforia {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetResult']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/ImageTargetResult", DoNotGenerateAcw=true)]
	public class ImageTargetResult : global::Com.Qualcomm.Vuforia.TrackableResult {
		/// <summary>
		/// This class resolves its own Java class rather than TrackableResult's, so ThresholdClass
		/// and every cached ID here refer to ImageTargetResult.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/ImageTargetResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ImageTargetResult); }
		}

		protected ImageTargetResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the global class reference that class_ref stores on first lookup; zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetResult']/constructor[@name='ImageTargetResult' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected ImageTargetResult (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already-set Handle means a Java object is attached, so nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets a Java instance of its own type, built from the signature
			// text; the exact class uses the cached constructor ID below.
			if (GetType () != typeof (ImageTargetResult)) {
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
			// The two-step creation lets SetHandle register the peer before the Java constructor
			// runs with the same (long, boolean) arguments.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_getClassType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetResult']/method[@name='getClassType' and count(parameter)=0]"
		public static unsafe global::Com.Qualcomm.Vuforia.Type ClassType {
			[Register ("getClassType", "()Lcom/qualcomm/vuforia/Type;", "GetGetClassTypeHandler")]
			get {
				// This getter needs no instance, so it uses a static method ID and has no
				// nonvirtual branch; GetObject takes ownership of the returned local reference.
				if (id_getClassType == IntPtr.Zero)
					id_getClassType = JNIEnv.GetStaticMethodID (class_ref, "getClassType", "()Lcom/qualcomm/vuforia/Type;");
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getClassType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNumVirtualButtons;
#pragma warning disable 0169
		static Delegate GetGetNumVirtualButtonsHandler ()
		{
			if (cb_getNumVirtualButtons == null)
				cb_getNumVirtualButtons = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumVirtualButtons);
			return cb_getNumVirtualButtons;
		}

		/// <summary>
		/// Runs when Java calls getNumVirtualButtons on a managed subclass and returns the managed
		/// property, which may be overridden.
		/// </summary>
		static int n_GetNumVirtualButtons (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.ImageTargetResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumVirtualButtons;
		}
#pragma warning restore 0169

		static IntPtr id_getNumVirtualButtons;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetResult']/method[@name='getNumVirtualButtons' and count(parameter)=0]"
		public virtual unsafe int NumVirtualButtons {
			[Register ("getNumVirtualButtons", "()I", "GetGetNumVirtualButtonsHandler")]
			get {
				if (id_getNumVirtualButtons == IntPtr.Zero)
					id_getNumVirtualButtons = JNIEnv.GetMethodID (class_ref, "getNumVirtualButtons", "()I");
				// The exact type takes a normal virtual call; a subclass calls nonvirtually on
				// ThresholdClass, so the Java method runs instead of looping back into the managed
				// override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getNumVirtualButtons);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumVirtualButtons", "()I"));
			}
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_ImageTargetResult_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetResult']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.ImageTargetResult']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/ImageTargetResult;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.ImageTargetResult p0)
		{
			// Static lookup of getCPtr on class_ref; p0 is passed as a Java object argument and
			// the long result is returned unchanged.
			if (id_getCPtr_Lcom_qualcomm_vuforia_ImageTargetResult_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_ImageTargetResult_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/ImageTargetResult;)J");
			long __ret = JNIEnv.CallStaticLongMethod (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_ImageTargetResult_, new JValue (p0));
			return __ret;
		}

		static Delegate cb_getVirtualButtonResult_I;
#pragma warning disable 0169
		static Delegate GetGetVirtualButtonResult_IHandler ()
		{
			if (cb_getVirtualButtonResult_I == null)
				cb_getVirtualButtonResult_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetVirtualButtonResult_I);
			return cb_getVirtualButtonResult_I;
		}

		/// <summary>
		/// Maps a Java call with an int index onto the managed overload, then converts the returned
		/// wrapper back to a local JNI handle for Java.
		/// </summary>
		static IntPtr n_GetVirtualButtonResult_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.ImageTargetResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetVirtualButtonResult (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// The int and string overloads share one Java method name, so each keeps its own ID field
		/// and handler, told apart by the full signature.
		/// </summary>
		static IntPtr id_getVirtualButtonResult_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetResult']/method[@name='getVirtualButtonResult' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getVirtualButtonResult", "(I)Lcom/qualcomm/vuforia/VirtualButtonResult;", "GetGetVirtualButtonResult_IHandler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.VirtualButtonResult GetVirtualButtonResult (int p0)
		{
			if (id_getVirtualButtonResult_I == IntPtr.Zero)
				id_getVirtualButtonResult_I = JNIEnv.GetMethodID (class_ref, "getVirtualButtonResult", "(I)Lcom/qualcomm/vuforia/VirtualButtonResult;");
			// The index is passed through unchecked as a JValue; TransferLocalRef makes the new
			// wrapper the owner of the returned local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.VirtualButtonResult> (JNIEnv.CallObjectMethod (Handle, id_getVirtualButtonResult_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.VirtualButtonResult> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVirtualButtonResult", "(I)Lcom/qualcomm/vuforia/VirtualButtonResult;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getVirtualButtonResult_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetVirtualButtonResult_Ljava_lang_String_Handler ()
		{
			if (cb_getVirtualButtonResult_Ljava_lang_String_ == null)
				cb_getVirtualButtonResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetVirtualButtonResult_Ljava_lang_String_);
			return cb_getVirtualButtonResult_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java name string without taking ownership, calls the managed string overload,
		/// and returns its result as a local handle.
		/// </summary>
		static IntPtr n_GetVirtualButtonResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.ImageTargetResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.ImageTargetResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetVirtualButtonResult (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getVirtualButtonResult_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='ImageTargetResult']/method[@name='getVirtualButtonResult' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getVirtualButtonResult", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/VirtualButtonResult;", "GetGetVirtualButtonResult_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.VirtualButtonResult GetVirtualButtonResult (string p0)
		{
			if (id_getVirtualButtonResult_Ljava_lang_String_ == IntPtr.Zero)
				id_getVirtualButtonResult_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getVirtualButtonResult", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/VirtualButtonResult;");
			// The name is copied into a Java string whose local reference is held only for the
			// duration of this call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Qualcomm.Vuforia.VirtualButtonResult __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.VirtualButtonResult> (JNIEnv.CallObjectMethod (Handle, id_getVirtualButtonResult_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.VirtualButtonResult> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVirtualButtonResult", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/VirtualButtonResult;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Released after the call returns, once the Java method no longer needs the string.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	}
}
