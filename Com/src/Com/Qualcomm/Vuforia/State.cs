using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia {
	/// <summary>
	/// What the tracker saw in one camera frame, as Renderer.Begin gives it. Kept in this assembly
	/// (not with the other SDK classes in stubs/AndroidLibraries) because its results give poses
	/// as Matrix34F, which this assembly holds.
	/// </summary>
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/State", DoNotGenerateAcw=true)]
	public class State : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/State", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (State); }
		}

		protected State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getNumTrackableResults;
		public virtual int NumTrackableResults {
			[Register ("getNumTrackableResults", "()I", "")]
			get {
				if (id_getNumTrackableResults == IntPtr.Zero)
					id_getNumTrackableResults = JNIEnv.GetMethodID (class_ref, "getNumTrackableResults", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getNumTrackableResults);
			}
		}

		static IntPtr id_getTrackableResult_I;
		[Register ("getTrackableResult", "(I)Lcom/qualcomm/vuforia/TrackableResult;", "")]
		public virtual global::Com.Qualcomm.Vuforia.TrackableResult GetTrackableResult (int p0)
		{
			if (id_getTrackableResult_I == IntPtr.Zero)
				id_getTrackableResult_I = JNIEnv.GetMethodID (class_ref, "getTrackableResult", "(I)Lcom/qualcomm/vuforia/TrackableResult;");
			return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.TrackableResult> (JNIEnv.CallObjectMethod (Handle, id_getTrackableResult_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}
	}
}
