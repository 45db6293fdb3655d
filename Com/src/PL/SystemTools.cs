/*
 * Exposes static methods of a Java class that take or return activities, integers, int arrays,
 * strings and reflection objects, together with integer constants copied from that class. Each
 * static method caches its Java method ID on first use and calls it on class_ref. Because the
 * methods are static, there is no subclass dispatch branch and no callback handler, as the empty
 * third Register argument shows. Java strings and arrays made from arguments are local references,
 * created before the call and deleted after it. Objects, strings and arrays returned by Java are
 * converted with TransferLocalRef, which releases the returned local reference.
 */
using System;
using System.Text;
using Android.Runtime;

namespace PL {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='SystemTools']"
	[global::Android.Runtime.Register ("com/qualcomm/ar/pl/SystemTools", DoNotGenerateAcw=true)]
	public class SystemTools : global::Java.Lang.Object {
		/// <summary>
		/// Holds the class handle that FindClass stores on the first class_ref read.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/ar/pl/SystemTools", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used only for instance dispatch; this class declares no instance methods besides its
		/// constructors.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SystemTools); }
		}

		/// <summary>
		/// Wraps an existing Java object, with transfer deciding whether the reference is taken
		/// over or borrowed.
		/// </summary>
		protected SystemTools (IntPtr javaReference, JniHandleOwnership transfer) 
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public SystemTools ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object is already bound, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass is created through its own Java type so its Java peer matches it; the
			// exact type falls through to the cached base constructor.
			if (GetType () != typeof (SystemTools)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The handle is set before the Java constructor runs, and the wrapper owns the new
			// local reference.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Static property; every read makes a fresh JNI call after the one-time method ID lookup.
		/// </summary>
		static IntPtr id_getActivityFromNative;
		public static global::Android.App.Activity ActivityFromNative {
			[Register ("getActivityFromNative", "()Landroid/app/Activity;", "GetGetActivityFromNativeHandler")]
			get {
				if (id_getActivityFromNative == IntPtr.Zero)
					id_getActivityFromNative = JNIEnv.GetStaticMethodID (class_ref, "getActivityFromNative", "()Landroid/app/Activity;");
				// TransferLocalRef lets the returned wrapper take ownership of the local reference
				// Java returned.
				return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getActivityFromNative), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_checkMinimumApiLevel_I;
		[Register ("checkMinimumApiLevel", "(I)Z", "")]
		public static bool CheckMinimumApiLevel (int p0)
		{
			if (id_checkMinimumApiLevel_I == IntPtr.Zero)
				id_checkMinimumApiLevel_I = JNIEnv.GetStaticMethodID (class_ref, "checkMinimumApiLevel", "(I)Z");
			// p0 is passed as a JNI int; the method returns Java's boolean unchanged.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_checkMinimumApiLevel_I, new JValue (p0));
		}

		static IntPtr id_getActivityOrientation_Landroid_app_Activity_;
		[Register ("getActivityOrientation", "(Landroid/app/Activity;)I", "")]
		public static int GetActivityOrientation (global::Android.App.Activity p0)
		{
			if (id_getActivityOrientation_Landroid_app_Activity_ == IntPtr.Zero)
				id_getActivityOrientation_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "getActivityOrientation", "(Landroid/app/Activity;)I");
			// The activity is passed by its Java handle; the int result is returned without
			// translation.
			return JNIEnv.CallStaticIntMethod  (class_ref, id_getActivityOrientation_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_getActivitySize_Landroid_app_Activity_;
		[Register ("getActivitySize", "(Landroid/app/Activity;)[I", "")]
		public static int[] GetActivitySize (global::Android.App.Activity p0)
		{
			if (id_getActivitySize_Landroid_app_Activity_ == IntPtr.Zero)
				id_getActivitySize_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "getActivitySize", "(Landroid/app/Activity;)[I");
			// GetArray copies the Java int[] into a new managed int[], so changes to the result do
			// not reach Java; the returned local reference is released.
			return (int[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getActivitySize_Landroid_app_Activity_, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		static IntPtr id_getDeviceOrientation_Landroid_app_Activity_;
		[Register ("getDeviceOrientation", "(Landroid/app/Activity;)I", "")]
		public static int GetDeviceOrientation (global::Android.App.Activity p0)
		{
			if (id_getDeviceOrientation_Landroid_app_Activity_ == IntPtr.Zero)
				id_getDeviceOrientation_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "getDeviceOrientation", "(Landroid/app/Activity;)I");
			// Same call shape as GetActivityOrientation, against a different Java method ID.
			return JNIEnv.CallStaticIntMethod  (class_ref, id_getDeviceOrientation_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_getNativeLibraryPath_Landroid_app_Activity_;
		[Register ("getNativeLibraryPath", "(Landroid/app/Activity;)Ljava/lang/String;", "")]
		public static string GetNativeLibraryPath (global::Android.App.Activity p0)
		{
			if (id_getNativeLibraryPath_Landroid_app_Activity_ == IntPtr.Zero)
				id_getNativeLibraryPath_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "getNativeLibraryPath", "(Landroid/app/Activity;)Ljava/lang/String;");
			// GetString converts the returned Java string to a managed string and frees its local
			// reference.
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getNativeLibraryPath_Landroid_app_Activity_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_logSystemError_Ljava_lang_String_;
		[Register ("logSystemError", "(Ljava/lang/String;)V", "")]
		public static void LogSystemError (string p0)
		{
			if (id_logSystemError_Ljava_lang_String_ == IntPtr.Zero)
				id_logSystemError_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "logSystemError", "(Ljava/lang/String;)V");
			// The Java string is a local reference that must stay alive through the call and is
			// deleted right after; skipping the delete leaves references piling up until the
			// native frame ends.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_logSystemError_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_retrieveClassMethod_Ljava_lang_Class_Ljava_lang_String_arrayLjava_lang_Class_;
		[Register ("retrieveClassMethod", "(Ljava/lang/Class;Ljava/lang/String;[Ljava/lang/Class;)Ljava/lang/reflect/Method;", "")]
		public static global::Java.Lang.Reflect.Method RetrieveClassMethod (global::Java.Lang.Class p0, string p1, params global::Java.Lang.Class[] p2)
		{
			if (id_retrieveClassMethod_Ljava_lang_Class_Ljava_lang_String_arrayLjava_lang_Class_ == IntPtr.Zero)
				id_retrieveClassMethod_Ljava_lang_Class_Ljava_lang_String_arrayLjava_lang_Class_ = JNIEnv.GetStaticMethodID (class_ref, "retrieveClassMethod", "(Ljava/lang/Class;Ljava/lang/String;[Ljava/lang/Class;)Ljava/lang/reflect/Method;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Converts the params array into a Java Class[] built from each element's handle.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// The Method result is wrapped and owns its reference before the argument references
			// are freed.
			global::Java.Lang.Reflect.Method __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (JNIEnv.CallStaticObjectMethod  (class_ref, id_retrieveClassMethod_Ljava_lang_Class_Ljava_lang_String_arrayLjava_lang_Class_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			// CopyArray writes the Java array's elements back into p2, so the caller sees any
			// change Java made; when p2 is null, nothing is copied or deleted.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		static IntPtr id_sendKillSignal;
		[Register ("sendKillSignal", "()V", "")]
		public static void SendKillSignal ()
		{
			if (id_sendKillSignal == IntPtr.Zero)
				id_sendKillSignal = JNIEnv.GetStaticMethodID (class_ref, "sendKillSignal", "()V");
			// Takes no arguments and returns nothing; the cached static ID is called on class_ref.
			JNIEnv.CallStaticVoidMethod (class_ref, id_sendKillSignal);
		}

		static IntPtr id_setSystemErrorCode_I;
		[Register ("setSystemErrorCode", "(I)V", "")]
		public static void SetSystemErrorCode (int p0)
		{
			if (id_setSystemErrorCode_I == IntPtr.Zero)
				id_setSystemErrorCode_I = JNIEnv.GetStaticMethodID (class_ref, "setSystemErrorCode", "(I)V");
			// p0 is handed to Java as a JNI int, with no range check on this side.
			JNIEnv.CallStaticVoidMethod (class_ref, id_setSystemErrorCode_I, new JValue (p0));
		}

		/// <summary>
		/// Orientation codes are not in angle order: ArDeviceOrientation180 is 268455955 and
		/// ArDeviceOrientation90 is 268455956, so compare by name, not by numeric order.
		/// </summary>
		[Register ("AR_DEVICE_ORIENTATION_0")]
		public const int ArDeviceOrientation0 = 268455954;

		[Register ("AR_DEVICE_ORIENTATION_180")]
		public const int ArDeviceOrientation180 = 268455955;

		[Register ("AR_DEVICE_ORIENTATION_270")]
		public const int ArDeviceOrientation270 = 268455957;

		[Register ("AR_DEVICE_ORIENTATION_90")]
		public const int ArDeviceOrientation90 = 268455956;

		/// <summary>
		/// Same value as ArVideotextureRotationUnknown, so the two cannot be told apart by number.
		/// </summary>
		[Register ("AR_DEVICE_ORIENTATION_UNKNOWN")]
		public const int ArDeviceOrientationUnknown = 268455952;

		/// <summary>
		/// Error codes run from 0 to 8, with ArErrorNone at 0; every failure code is nonzero.
		/// </summary>
		[Register ("AR_ERROR_INVALID_ENUM")]
		public const int ArErrorInvalidEnum = 3;

		[Register ("AR_ERROR_INVALID_HANDLE")]
		public const int ArErrorInvalidHandle = 4;

		[Register ("AR_ERROR_INVALID_OPERATION")]
		public const int ArErrorInvalidOperation = 5;

		[Register ("AR_ERROR_INVALID_VALUE")]
		public const int ArErrorInvalidValue = 2;

		[Register ("AR_ERROR_NONE")]
		public const int ArErrorNone = 0;

		[Register ("AR_ERROR_OPERATION_CANCELED")]
		public const int ArErrorOperationCanceled = 7;

		[Register ("AR_ERROR_OPERATION_FAILED")]
		public const int ArErrorOperationFailed = 6;

		[Register ("AR_ERROR_OPERATION_TIMEOUT")]
		public const int ArErrorOperationTimeout = 8;

		[Register ("AR_ERROR_UNKNOWN")]
		public const int ArErrorUnknown = 1;

		/// <summary>
		/// Each rendering rotation constant equals an orientation constant: Portrait equals
		/// ArDeviceOrientation0, PortraitUpsidedown equals 180, LandscapeLeft equals 90 and
		/// LandscapeRight equals 270. Auto is one above the unknown value.
		/// </summary>
		[Register ("AR_RENDERING_TEXTURE_ROTATION_AUTO")]
		public const int ArRenderingTextureRotationAuto = 268455953;

		[Register ("AR_RENDERING_TEXTURE_ROTATION_LANDSCAPE_LEFT")]
		public const int ArRenderingTextureRotationLandscapeLeft = 268455956;

		[Register ("AR_RENDERING_TEXTURE_ROTATION_LANDSCAPE_RIGHT")]
		public const int ArRenderingTextureRotationLandscapeRight = 268455957;

		[Register ("AR_RENDERING_TEXTURE_ROTATION_PORTRAIT")]
		public const int ArRenderingTextureRotationPortrait = 268455954;

		[Register ("AR_RENDERING_TEXTURE_ROTATION_PORTRAIT_UPSIDEDOWN")]
		public const int ArRenderingTextureRotationPortraitUpsidedown = 268455955;

		[Register ("AR_VIDEOTEXTURE_ROTATION_UNKNOWN")]
		public const int ArVideotextureRotationUnknown = 268455952;
	}
}
