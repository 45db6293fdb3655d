using System;
using Android.Runtime;

namespace MonoQCAR {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/qualcomm/QCAR/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		// Field.JavadocTag: Whether or not this application is built in debug mode.  Developers should use this to conditionally execute debug code.
		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) true;
		/// <summary>
		/// Cached global class reference, filled by FindClass on first use.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/QCAR/BuildConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}
  
		/// <summary>
		/// Internal, so only the runtime wraps existing Java instances of this sealed class.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}
		
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.QCAR']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The peer already exists, so construction is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The class is sealed, so this branch never runs.
			if (GetType () != typeof (BuildConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is cached after the first lookup.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// The Java constructor runs only after the handle is set.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

	}
}
