/*
 * Exposes a Java class to .NET through JNI. Each member looks up a JNI method ID on first use and
 * caches it in a static field. It then calls the Java method on the wrapped handle and turns the
 * result into a managed wrapper or primitive. Instance members compare the runtime type with
 * ThresholdType, so a managed subclass calls the Java implementation non-virtually. The n_ methods
 * and their Get…Handler factories work the other way: they let calls from Java reach managed
 * overrides. The handler names must match the strings in the Register attributes.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/MultiTargetResult", DoNotGenerateAcw=true)]
	public class MultiTargetResult : global::Com.Qualcomm.Vuforia.TrackableResult
	{
		/// <summary>
		/// Cached Java class reference; JNIEnv.FindClass fills it through the ref argument on the
		/// first class_ref access and reuses it after that.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/MultiTargetResult", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the instance members whether the object is exactly
		/// this type or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MultiTargetResult); }
		}

		static IntPtr id_ctor_JZ;
		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the JNI reference it is given.
		/// </summary>
		protected MultiTargetResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[Register (".ctor", "(JZ)V", "")]
		protected MultiTargetResult (long p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own type by
			// signature, so the Java instance matches the derived type rather than this base
			// class.
			if (GetType () != typeof (MultiTargetResult)) {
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
			// StartCreateInstance allocates the Java object and FinishCreateInstance runs its
			// (JZ)V constructor; the handle is set between the two calls, so the wrapper is
			// already bound while that constructor runs.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_getClassType;
		/// <summary>
		/// Static, so there is no threshold check; each read wraps the returned Java object and
		/// takes ownership of its local reference.
		/// </summary>
		public static unsafe global::Com.Qualcomm.Vuforia.Type ClassType {
			[Register ("getClassType", "()Lcom/qualcomm/vuforia/Type;", "GetGetClassTypeHandler")]
			get {
				if (id_getClassType == IntPtr.Zero)
					id_getClassType = JNIEnv.GetStaticMethodID (class_ref, "getClassType", "()Lcom/qualcomm/vuforia/Type;");
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getClassType), JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate cb_getNumPartResults;
		/// <summary>
		/// Builds the JNI-callable delegate once and caches it; the Register attribute on
		/// NumPartResults names this method.
		/// </summary>
		static Delegate GetGetNumPartResultsHandler ()
		{
			if (cb_getNumPartResults == null)
				cb_getNumPartResults = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumPartResults);
			return cb_getNumPartResults;
		}

		/// <summary>
		/// Callback from Java: finds the managed wrapper for native__this without taking the
		/// reference and reads the property, so a managed override supplies the value.
		/// </summary>
		static int n_GetNumPartResults (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.MultiTargetResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.MultiTargetResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumPartResults;
		}

		static IntPtr id_getNumPartResults;
		public virtual unsafe int NumPartResults {
			[Register ("getNumPartResults", "()I", "GetGetNumPartResultsHandler")]
			get {
				if (id_getNumPartResults == IntPtr.Zero)
					id_getNumPartResults = JNIEnv.GetMethodID (class_ref, "getNumPartResults", "()I");
				// For the exact type a normal virtual call is made; for a subclass the Java method
				// is called non-virtually on ThresholdClass, so it does not dispatch back into the
				// managed override and recurse. The method ID in that branch is looked up on every
				// call and not cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getNumPartResults);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumPartResults", "()I"));
			}
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_MultiTargetResult_;
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/MultiTargetResult;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.MultiTargetResult p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_MultiTargetResult_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_MultiTargetResult_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/MultiTargetResult;)J");
			// The object is passed as a JValue that wraps its handle; the long that Java returns
			// is handed back unchanged.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_MultiTargetResult_, new JValue (p0));
			return __ret;
		}

		private static Delegate cb_getPartResult_I;
		static Delegate GetGetPartResult_IHandler ()
		{
			if (cb_getPartResult_I == null)
				cb_getPartResult_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPartResult_I);
			return cb_getPartResult_I;
		}

		static IntPtr n_GetPartResult_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.MultiTargetResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.MultiTargetResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local JNI reference, which Java receives as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.GetPartResult (p0));
		}

		static IntPtr id_getPartResult_I;
		[Register ("getPartResult", "(I)Lcom/qualcomm/vuforia/TrackableResult;", "GetGetPartResult_IHandler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.TrackableResult GetPartResult (int p0)
		{
			if (id_getPartResult_I == IntPtr.Zero)
				id_getPartResult_I = JNIEnv.GetMethodID (class_ref, "getPartResult", "(I)Lcom/qualcomm/vuforia/TrackableResult;");
			// The same exact-type and subclass split as NumPartResults, with the int index passed
			// straight through to Java.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackableResult> (JNIEnv.CallObjectMethod  (Handle, id_getPartResult_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackableResult> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPartResult", "(I)Lcom/qualcomm/vuforia/TrackableResult;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		private static Delegate cb_getPartResult_Ljava_lang_String_;
		static Delegate GetGetPartResult_Ljava_lang_String_Handler ()
		{
			if (cb_getPartResult_Ljava_lang_String_ == null)
				cb_getPartResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPartResult_Ljava_lang_String_);
			return cb_getPartResult_Ljava_lang_String_;
		}

		static IntPtr n_GetPartResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.MultiTargetResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.MultiTargetResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking the reference, because
			// the Java caller still owns it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetPartResult (p0));
			return __ret;
		}

		static IntPtr id_getPartResult_Ljava_lang_String_;
		[Register ("getPartResult", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/TrackableResult;", "GetGetPartResult_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.TrackableResult GetPartResult (string p0)
		{
			if (id_getPartResult_Ljava_lang_String_ == IntPtr.Zero)
				id_getPartResult_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPartResult", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/TrackableResult;");
			// Creates a local Java string for the argument; it is deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Qualcomm.Vuforia.TrackableResult __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackableResult> (JNIEnv.CallObjectMethod  (Handle, id_getPartResult_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackableResult> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPartResult", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/TrackableResult;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}
}
