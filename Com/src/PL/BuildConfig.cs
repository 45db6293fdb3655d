/*
 * Binds a Java build-settings class whose only data here is Debug, a managed constant fixed at
 * compile time rather than read from the Java class through JNI. The rest is the class lookup and
 * construction pattern the other wrappers in PL use.
 */
using System;

using Android.Runtime;

namespace PL
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='BuildConfig']"

	[global::Android.Runtime.Register ("com/qualcomm/ar/pl/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) true;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The class reference is stored on first use and reused by the constructor's
				// method ID lookup.
				return JNIEnv.FindClass ("com/qualcomm/ar/pl/BuildConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}

		/// <summary>
		/// Internal, so only this assembly can wrap an existing Java BuildConfig object.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Construction follows the same peer check and two-step JNI creation as ARHttpRequest
			// and ARHttpResponse.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (BuildConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
