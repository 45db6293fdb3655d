/*
 * Exposes the Java class com/qualcomm/vuforia/Vuforia and its nested UpdateCallbackInterface to C#
 * by forwarding calls over JNI. Each wrapper method looks up its JNI field or method ID on first
 * use and caches it in a static field (an instance field for QCAR_onUpdate). It then wraps the
 * arguments in JValue, calls the Java side and converts any result back into a C# value. The
 * nested invoker carries calls both ways. A Java implementation of the callback can be called from
 * C#, and Java calls to QCAR_onUpdate reach a C# implementation through a native delegate.
 */
using System;
using System.Collections;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	[Register ("com/qualcomm/vuforia/Vuforia", DoNotGenerateAcw = true)]
	public class Vuforia : MonoQCAR.QCAR, IVuforiaConstants
	{
		/// <summary>
		/// Cached JNI field ID for the static Java field. Zero means it has not been looked up yet;
		/// the first get or set fills it.
		/// </summary>
		static IntPtr sUserDataMap_jfieldId;

		/// <summary>
		/// The getter wraps the returned local reference in a JavaDictionary that takes ownership
		/// of it. The setter converts the C# dictionary to a new local JNI handle, stores it in the
		/// Java field, then releases that handle.
		/// </summary>
		[Register ("sUserDataMap")]
		protected static IDictionary SUserDataMap {
			get {
				if (sUserDataMap_jfieldId == IntPtr.Zero)
					sUserDataMap_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sUserDataMap", "Ljava/util/Map;");
				IntPtr value = JNIEnv.GetStaticObjectField (class_ref, sUserDataMap_jfieldId);
				return JavaDictionary.FromJniHandle (value, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (sUserDataMap_jfieldId == IntPtr.Zero)
					sUserDataMap_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sUserDataMap", "Ljava/util/Map;");
				IntPtr native_value = JavaDictionary.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, sUserDataMap_jfieldId, native_value);
				// The Java field keeps its own reference to the map, so the local reference can
				// go. Without this delete, every set would leave a local reference held until the
				// JNI frame ends.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// JNIEnv.FindClass fills this by ref on the first access to class_ref; later accesses
		/// reuse the stored handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/qualcomm/vuforia/Vuforia", ref java_class_handle); }
		}

		/// <summary>
		/// Tells the binding base class which Java class and C# type this wrapper stands for when
		/// it resolves members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Vuforia); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, with ownership of the handle set by transfer.
		/// </summary>
		protected Vuforia (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public Vuforia () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the base constructor or the runtime has bound this
			// object, so no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the instance is created from the subclass's own registered Java
			// type, found through GetType(), instead of the plain Java Vuforia class.
			if (GetType () != typeof (Vuforia)) {
				// SetHandle takes ownership of the local reference from StartCreateInstance.
				// FinishCreateInstance then runs the Java no-argument constructor on that handle.
				SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// For the exact Vuforia type, the Java constructor's method ID is looked up once and
			// reused on later constructions.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
				JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Every wrapper below follows this pattern: a static ID that is zero until the first call,
		/// then reused for every later call.
		/// </summary>
		static IntPtr id_convertStringToShortArray_Ljava_lang_String_;
		[Register ("convertStringToShortArray", "(Ljava/lang/String;)[S", "")]
		protected static short[] ConvertStringToShortArray (string p0)
		{
			if (id_convertStringToShortArray_Ljava_lang_String_ == IntPtr.Zero)
				id_convertStringToShortArray_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "convertStringToShortArray", "(Ljava/lang/String;)[S");
			// The C# string is copied into a new local Java string, which is deleted once the call
			// returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// GetArray copies the returned Java short array into a C# short[]. TransferLocalRef
			// lets it release the array's local reference.
			short[] result = (short[]) JNIEnv.GetArray (
				JNIEnv.CallStaticObjectMethod (class_ref, id_convertStringToShortArray_Ljava_lang_String_, new JValue (native_p0)),
				JniHandleOwnership.TransferLocalRef, typeof (short));
			JNIEnv.DeleteLocalRef (native_p0);
			return result;
		}

		static IntPtr id_deinit;
		[Register ("deinit", "()V", "")]
		public static void Deinit ()
		{
			if (id_deinit == IntPtr.Zero)
				id_deinit = JNIEnv.GetStaticMethodID (class_ref, "deinit", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_deinit);
		}

		static IntPtr id_getBitsPerPixel_I;
		[Register ("getBitsPerPixel", "(I)I", "")]
		public static int GetBitsPerPixel (int p0)
		{
			if (id_getBitsPerPixel_I == IntPtr.Zero)
				id_getBitsPerPixel_I = JNIEnv.GetStaticMethodID (class_ref, "getBitsPerPixel", "(I)I");
			// The int is passed to Java and returned unchanged as a JNI int.
			return JNIEnv.CallStaticIntMethod (class_ref, id_getBitsPerPixel_I, new JValue (p0));
		}

		static IntPtr id_getBufferSize_III;
		[Register ("getBufferSize", "(III)I", "")]
		public static int GetBufferSize (int p0, int p1, int p2)
		{
			if (id_getBufferSize_III == IntPtr.Zero)
				id_getBufferSize_III = JNIEnv.GetStaticMethodID (class_ref, "getBufferSize", "(III)I");
			return JNIEnv.CallStaticIntMethod (class_ref, id_getBufferSize_III, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		static IntPtr id_onPause;
		[Register ("onPause", "()V", "")]
		public static void OnPause ()
		{
			if (id_onPause == IntPtr.Zero)
				id_onPause = JNIEnv.GetStaticMethodID (class_ref, "onPause", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_onPause);
		}

		static IntPtr id_onResume;
		[Register ("onResume", "()V", "")]
		public static void OnResume ()
		{
			if (id_onResume == IntPtr.Zero)
				id_onResume = JNIEnv.GetStaticMethodID (class_ref, "onResume", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_onResume);
		}

		/// <summary>
		/// The two ints are passed to Java in order as the (II)V arguments.
		/// </summary>
		static IntPtr id_onSurfaceChanged_II;
		[Register ("onSurfaceChanged", "(II)V", "")]
		public static void OnSurfaceChanged (int p0, int p1)
		{
			if (id_onSurfaceChanged_II == IntPtr.Zero)
				id_onSurfaceChanged_II = JNIEnv.GetStaticMethodID (class_ref, "onSurfaceChanged", "(II)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_onSurfaceChanged_II, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_onSurfaceCreated;
		[Register ("onSurfaceCreated", "()V", "")]
		public static void OnSurfaceCreated ()
		{
			if (id_onSurfaceCreated == IntPtr.Zero)
				id_onSurfaceCreated = JNIEnv.GetStaticMethodID (class_ref, "onSurfaceCreated", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_onSurfaceCreated);
		}

		static IntPtr id_registerCallback_Lcom_qualcomm_vuforia_Vuforia_UpdateCallbackInterface_;
		[Register ("registerCallback", "(Lcom/qualcomm/vuforia/Vuforia$UpdateCallbackInterface;)V", "")]
		public static void RegisterCallback (IUpdateCallbackInterface p0)
		{
			if (id_registerCallback_Lcom_qualcomm_vuforia_Vuforia_UpdateCallbackInterface_ == IntPtr.Zero)
				id_registerCallback_Lcom_qualcomm_vuforia_Vuforia_UpdateCallbackInterface_ = JNIEnv.GetStaticMethodID (class_ref, "registerCallback", "(Lcom/qualcomm/vuforia/Vuforia$UpdateCallbackInterface;)V");
			// p0 is passed as its underlying Java object handle.
			JNIEnv.CallStaticVoidMethod (class_ref, id_registerCallback_Lcom_qualcomm_vuforia_Vuforia_UpdateCallbackInterface_, new JValue (p0));
		}

		static IntPtr id_requiresAlpha;
		[Register ("requiresAlpha", "()Z", "")]
		public static bool RequiresAlpha ()
		{
			if (id_requiresAlpha == IntPtr.Zero)
				id_requiresAlpha = JNIEnv.GetStaticMethodID (class_ref, "requiresAlpha", "()Z");
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_requiresAlpha);
		}

		static IntPtr id_retreiveFromUserDataMap_Ljava_lang_Integer_;
		[Register ("retreiveFromUserDataMap", "(Ljava/lang/Integer;)Ljava/lang/Object;", "")]
		protected static Java.Lang.Object RetreiveFromUserDataMap (Java.Lang.Integer p0)
		{
			if (id_retreiveFromUserDataMap_Ljava_lang_Integer_ == IntPtr.Zero)
				id_retreiveFromUserDataMap_Ljava_lang_Integer_ = JNIEnv.GetStaticMethodID (class_ref, "retreiveFromUserDataMap", "(Ljava/lang/Integer;)Ljava/lang/Object;");
			// GetObject wraps the returned local reference as a Java.Lang.Object and takes
			// ownership of it.
			return Java.Lang.Object.GetObject<Java.Lang.Object> (
				JNIEnv.CallStaticObjectMethod (class_ref, id_retreiveFromUserDataMap_Ljava_lang_Integer_, new JValue (p0)),
				JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_setFrameFormat_IZ;
		[Register ("setFrameFormat", "(IZ)Z", "")]
		public static bool SetFrameFormat (int p0, bool p1)
		{
			if (id_setFrameFormat_IZ == IntPtr.Zero)
				id_setFrameFormat_IZ = JNIEnv.GetStaticMethodID (class_ref, "setFrameFormat", "(IZ)Z");
			// p1 is passed as a JNI boolean to fill the Z slot in the (IZ)Z signature.
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_setFrameFormat_IZ, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_setHint;
		[Register ("setHint", "()V", "")]
		protected static void SetHint ()
		{
			if (id_setHint == IntPtr.Zero)
				id_setHint = JNIEnv.GetStaticMethodID (class_ref, "setHint", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_setHint);
		}

		/// <summary>
		/// This overload is picked by its signature (JI)Z, a long followed by an int. The
		/// parameterless one above uses ()V and returns nothing.
		/// </summary>
		static IntPtr id_setHint_JI;
		[Register ("setHint", "(JI)Z", "")]
		public static bool SetHint (long p0, int p1)
		{
			if (id_setHint_JI == IntPtr.Zero)
				id_setHint_JI = JNIEnv.GetStaticMethodID (class_ref, "setHint", "(JI)Z");
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_setHint_JI, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_setInitParameters_Landroid_app_Activity_I;
		[Register ("setInitParameters", "(Landroid/app/Activity;I)V", "")]
		public static void SetInitParameters (global::Android.App.Activity p0, int p1)
		{
			if (id_setInitParameters_Landroid_app_Activity_I == IntPtr.Zero)
				id_setInitParameters_Landroid_app_Activity_I = JNIEnv.GetStaticMethodID (class_ref, "setInitParameters", "(Landroid/app/Activity;I)V");
			// The Activity is passed by its Java handle together with the int.
			JNIEnv.CallStaticVoidMethod (class_ref, id_setInitParameters_Landroid_app_Activity_I, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_updateUserDataMap_Ljava_lang_Integer_Ljava_lang_Object_;
		[Register ("updateUserDataMap", "(Ljava/lang/Integer;Ljava/lang/Object;)Z", "")]
		protected static bool UpdateUserDataMap (Java.Lang.Integer p0, Java.Lang.Object p1)
		{
			if (id_updateUserDataMap_Ljava_lang_Integer_Ljava_lang_Object_ == IntPtr.Zero)
				id_updateUserDataMap_Ljava_lang_Integer_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "updateUserDataMap", "(Ljava/lang/Integer;Ljava/lang/Object;)Z");
			// The Integer key and Object value are passed by their Java handles, and the Java
			// boolean result is returned.
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_updateUserDataMap_Ljava_lang_Integer_Ljava_lang_Object_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_wasInitializedJava;
		[Register ("wasInitializedJava", "()Z", "")]
		protected static bool WasInitializedJava ()
		{
			if (id_wasInitializedJava == IntPtr.Zero)
				id_wasInitializedJava = JNIEnv.GetStaticMethodID (class_ref, "wasInitializedJava", "()Z");
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_wasInitializedJava);
		}

		/// <summary>
		/// The Register attribute names IUpdateCallbackInterfaceInvoker as the type used when a
		/// Java object must be seen as this interface. The method attribute names the handler that
		/// supplies the native callback delegate.
		/// </summary>
		[Register ("com/qualcomm/vuforia/Vuforia$UpdateCallbackInterface", "", "Com.Qualcomm.Vuforia.Vuforia/IUpdateCallbackInterfaceInvoker")]
		public interface IUpdateCallbackInterface : IJavaObject
		{
			[Register ("QCAR_onUpdate", "(Lcom/qualcomm/vuforia/State;)V", "GetQCAR_onUpdate_Lcom_qualcomm_vuforia_State_Handler:Com.Qualcomm.Vuforia.Vuforia/IUpdateCallbackInterfaceInvoker, MonoVuforia")]
			void QCAR_onUpdate (State p0);
		}

		/// <summary>
		/// Wraps a Java object that implements UpdateCallbackInterface so that C# code can call it
		/// through the interface.
		/// </summary>
		[Register ("com/qualcomm/vuforia/Vuforia$UpdateCallbackInterface", DoNotGenerateAcw = true)]
		internal class IUpdateCallbackInterfaceInvoker : Java.Lang.Object, IUpdateCallbackInterface
		{
			/// <summary>
			/// Resolved once when the type is initialized and used only by Validate for the
			/// instance-of check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/qualcomm/vuforia/Vuforia$UpdateCallbackInterface");
			IntPtr class_ref;

			public static IUpdateCallbackInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IUpdateCallbackInterface> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle to a Java object of the wrong
			/// type is rejected with InvalidCastException before it is ever wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.qualcomm.vuforia.Vuforia.UpdateCallbackInterface"));
				return handle;
			}

			/// <summary>
			/// Releases the per-instance global class reference before base disposal. Zeroing it
			/// means a second Dispose does not delete the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IUpdateCallbackInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The object's runtime class is promoted to a global reference so it stays valid
				// after the current JNI frame. The local reference is then released.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IUpdateCallbackInterfaceInvoker); }
			}

			/// <summary>
			/// The native-to-managed delegate is created once and handed to the runtime when it
			/// registers the Java QCAR_onUpdate method for C# implementations.
			/// </summary>
			static Delegate cb_QCAR_onUpdate_Lcom_qualcomm_vuforia_State_;
			static Delegate GetQCAR_onUpdate_Lcom_qualcomm_vuforia_State_Handler ()
			{
				if (cb_QCAR_onUpdate_Lcom_qualcomm_vuforia_State_ == null)
					cb_QCAR_onUpdate_Lcom_qualcomm_vuforia_State_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_QCAR_onUpdate_Lcom_qualcomm_vuforia_State_);
				return cb_QCAR_onUpdate_Lcom_qualcomm_vuforia_State_;
			}

			/// <summary>
			/// Entry point from Java. It looks up the C# objects for the this handle and the State
			/// argument without taking ownership, since Java owns both references for the call. It
			/// then dispatches to the interface method.
			/// </summary>
			static void n_QCAR_onUpdate_Lcom_qualcomm_vuforia_State_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				IUpdateCallbackInterface __this = Java.Lang.Object.GetObject<IUpdateCallbackInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				State p0 = Java.Lang.Object.GetObject<State> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.QCAR_onUpdate (p0);
			}

			/// <summary>
			/// Per-instance cache, because the method ID is resolved on this object's own runtime
			/// class rather than the interface class.
			/// </summary>
			IntPtr id_QCAR_onUpdate_Lcom_qualcomm_vuforia_State_;
			public void QCAR_onUpdate (State p0)
			{
				if (id_QCAR_onUpdate_Lcom_qualcomm_vuforia_State_ == IntPtr.Zero)
					id_QCAR_onUpdate_Lcom_qualcomm_vuforia_State_ = JNIEnv.GetMethodID (class_ref, "QCAR_onUpdate", "(Lcom/qualcomm/vuforia/State;)V");
				// Calls the method through the Java interface, so whatever implementation the
				// wrapped Java object has runs, with p0 passed as its Java handle.
				JNIEnv.CallVoidMethod (Handle, id_QCAR_onUpdate_Lcom_qualcomm_vuforia_State_, new JValue (p0));
			}
		}
	}
}
