using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia {
	/// <summary>
	/// One trackable seen in a frame, with its pose. Kept in this assembly (not with the other SDK
	/// classes in stubs/AndroidLibraries) because the pose is a Matrix34F, which this assembly
	/// holds.
	/// </summary>
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/TrackableResult", DoNotGenerateAcw=true)]
	public class TrackableResult : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/TrackableResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TrackableResult); }
		}

		protected TrackableResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getPose;
		/// <summary>
		/// The trackable's pose in camera space: 3x4, row by row.
		/// </summary>
		public virtual global::Com.Qualcomm.Vuforia.Matrix34F Pose {
			[Register ("getPose", "()Lcom/qualcomm/vuforia/Matrix34F;", "")]
			get {
				if (id_getPose == IntPtr.Zero)
					id_getPose = JNIEnv.GetMethodID (class_ref, "getPose", "()Lcom/qualcomm/vuforia/Matrix34F;");
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Matrix34F> (JNIEnv.CallObjectMethod (Handle, id_getPose), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
