/*
 * Exposes the Java class com/qualcomm/vuforia/INIT_FLAGS to C#: its two int flags become C#
 * constants, with Register attributes naming the Java fields GL_11 and GL_20.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia {

	[global::Android.Runtime.Register ("com/qualcomm/vuforia/INIT_FLAGS", DoNotGenerateAcw=true)]
	public sealed class INIT_FLAGS : global::Java.Lang.Object {
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass with a ref argument resolves the class on the first call, stores it in
				// java_class_handle and returns that cached handle afterwards.
				return JNIEnv.FindClass ("com/qualcomm/vuforia/INIT_FLAGS", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (INIT_FLAGS); }
		}

		[global::Android.Runtime.Register ("GL_11")]
		public const int Gl11 = (int) 1;

		[global::Android.Runtime.Register ("GL_20")]
		public const int Gl20 = (int) 2;

		internal INIT_FLAGS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
