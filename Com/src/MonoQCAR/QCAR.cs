/*
 * Exposes the static methods of the Java class com/qualcomm/QCAR/QCAR to managed code through JNI.
 * Each wrapper works the same way: on first use it resolves a Java method ID from class_ref and
 * keeps it in its own static field. Each call then passes that ID, with class_ref, to a JNIEnv
 * static-call helper, packing any arguments into a JValue array. class_ref looks up the Java class
 * once and reuses the handle kept in java_class_handle. The constructor creates a backing Java
 * object, and takes a separate route when a managed subclass is being built.
 */
using System;
using Android.Runtime;
namespace MonoQCAR {
	[global::Android.Runtime.RegisterAttribute ("com/qualcomm/QCAR/QCAR", DoNotGenerateAcw=true)]
	public class QCAR : global::Java.Lang.Object {
		/// <summary>
		/// JNI reference to the Java class. It starts as IntPtr.Zero and is filled by FindClass in
		/// class_ref, so all members share one lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass receives the field by ref: while it is still zero the class is looked
				// up and stored, and afterwards the stored handle is returned.
				return JNIEnv.FindClass ("com/qualcomm/QCAR/QCAR", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports to the base Java.Lang.Object the Java class this binding stands for, paired with
		/// the managed type returned by ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (QCAR); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the JNI reference in javaReference.
		/// </summary>
		protected QCAR (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor. It is looked up on the first direct
		/// construction of QCAR and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/constructor[@name='QCAR' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public QCAR ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the base constructor already attached a Java object, so no
			// second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own type with
			// signature ()V rather than through id_ctor.
			if (GetType () != typeof (QCAR)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Creation takes two steps. StartCreateInstance returns a local reference that
				// SetHandle takes over (TransferLocalRef), and FinishCreateInstance then runs the
				// constructor on that handle.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Direct QCAR construction: the "<init>" ID for ()V is resolved only once.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_isInitialized;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/method[@name='isInitialized' and count(parameter)=0]"
		public static bool IsInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/method[@name='isInitialized' and count(parameter)=0]"
			[Android.Runtime.RegisterAttribute ("isInitialized", "()Z", "GetIsInitializedHandler")]
			get {
				// The ()Z signature means the Java method returns a boolean, so it is read with
				// CallStaticBooleanMethod; the ID is resolved on the first read of the property.
				if (id_isInitialized == IntPtr.Zero)
					id_isInitialized = JNIEnv.GetStaticMethodID (class_ref, "isInitialized", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isInitialized);
				} finally {
				}
			}
		}

		static IntPtr id_deinit;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/method[@name='deinit' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute ("deinit", "()V", "")]
		public static void Deinit ()
		{
			if (id_deinit == IntPtr.Zero)
				id_deinit = JNIEnv.GetStaticMethodID (class_ref, "deinit", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_deinit);
			} finally {
			}
		}

		static IntPtr id_init;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/method[@name='init' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute ("init", "()I", "")]
		public static int Init ()
		{
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetStaticMethodID (class_ref, "init", "()I");
			try {
				// Returns the Java int as is, with no conversion or check on the managed side.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_init);
			} finally {
			}
		}

		static IntPtr id_onPause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/method[@name='onPause' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute ("onPause", "()V", "")]
		public static void OnPause ()
		{
			if (id_onPause == IntPtr.Zero)
				id_onPause = JNIEnv.GetStaticMethodID (class_ref, "onPause", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onPause);
			} finally {
			}
		}

		static IntPtr id_onResume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/method[@name='onResume' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute ("onResume", "()V", "")]
		public static void OnResume ()
		{
			if (id_onResume == IntPtr.Zero)
				id_onResume = JNIEnv.GetStaticMethodID (class_ref, "onResume", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onResume);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for onSurfaceChanged with signature (II)V. The field name carries the
		/// parameter types, so each Java overload would get its own field.
		/// </summary>
		static IntPtr id_onSurfaceChanged_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/method[@name='onSurfaceChanged' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Android.Runtime.RegisterAttribute ("onSurfaceChanged", "(II)V", "")]
		public static void OnSurfaceChanged (int p0, int p1)
		{
			if (id_onSurfaceChanged_II == IntPtr.Zero)
				id_onSurfaceChanged_II = JNIEnv.GetStaticMethodID (class_ref, "onSurfaceChanged", "(II)V");
			try {
				// Arguments go in Java parameter order: p0 fills the first int slot and p1 the
				// second.
				JValue[] __args = new JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod (class_ref, id_onSurfaceChanged_II, __args);
			} finally {
			}
		}

		static IntPtr id_onSurfaceCreated;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/method[@name='onSurfaceCreated' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute ("onSurfaceCreated", "()V", "")]
		public static void OnSurfaceCreated ()
		{
			if (id_onSurfaceCreated == IntPtr.Zero)
				id_onSurfaceCreated = JNIEnv.GetStaticMethodID (class_ref, "onSurfaceCreated", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onSurfaceCreated);
			} finally {
			}
		}

		static IntPtr id_requiresAlpha;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/method[@name='requiresAlpha' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute ("requiresAlpha", "()Z", "")]
		public static bool RequiresAlpha ()
		{
			if (id_requiresAlpha == IntPtr.Zero)
				id_requiresAlpha = JNIEnv.GetStaticMethodID (class_ref, "requiresAlpha", "()Z");
			try {
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_requiresAlpha);
			} finally {
			}
		}

		/// <summary>
		/// Uses the same one-time lookup. The signature (Landroid/app/Activity;I)V requires a Java
		/// object reference followed by an int.
		/// </summary>
		static IntPtr id_setInitParameters_Landroid_app_Activity_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/method[@name='setInitParameters' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int']]"
		[Android.Runtime.RegisterAttribute ("setInitParameters", "(Landroid/app/Activity;I)V", "")]
		public static void SetInitParameters (global::Android.App.Activity p0, int p1)
		{
			if (id_setInitParameters_Landroid_app_Activity_I == IntPtr.Zero)
				id_setInitParameters_Landroid_app_Activity_I = JNIEnv.GetStaticMethodID (class_ref, "setInitParameters", "(Landroid/app/Activity;I)V");
			try {
				JValue[] __args = new JValue [2];
				// A JValue built from the Activity passes that wrapper's Java object reference
				// into the call.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setInitParameters_Landroid_app_Activity_I, __args);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/field[@name='GL_11']"
		[Register ("GL_11")]
		public const int Gl11 = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/field[@name='GL_20']"
		[Register ("GL_20")]
		public const int Gl20 = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/field[@name='INIT_DEVICE_NOT_SUPPORTED']"
		[Register ("INIT_DEVICE_NOT_SUPPORTED")]
		public const int InitDeviceNotSupported = (int) -2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='QCAR']/field[@name='INIT_ERROR']"
		[Register ("INIT_ERROR")]
		public const int InitError = (int) -1;

	}
}
