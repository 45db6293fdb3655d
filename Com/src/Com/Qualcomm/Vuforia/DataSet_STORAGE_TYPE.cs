/*
 * Nests STORAGE_TYPE inside DataSet as the managed view of the Java class DataSet$STORAGE_TYPE.
 * Its three int values are exposed as compile-time constants, StorageApp 0, StorageAppresource 1
 * and StorageAbsolute 2, so reading them needs no JNI call.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	public partial class DataSet {

		[global::Android.Runtime.Register ("com/qualcomm/vuforia/DataSet$STORAGE_TYPE", DoNotGenerateAcw=true)]
		public sealed class STORAGE_TYPE : global::Java.Lang.Object {
			[global::Android.Runtime.Register ("STORAGE_ABSOLUTE")]
			public const int StorageAbsolute = (int) 2;
			[global::Android.Runtime.Register ("STORAGE_APP")]
			public const int StorageApp = (int) 0;
			[global::Android.Runtime.Register ("STORAGE_APPRESOURCE")]
			public const int StorageAppresource = (int) 1;

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/qualcomm/vuforia/DataSet$STORAGE_TYPE", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (STORAGE_TYPE); }
			}

			/// <summary>
			/// The constructor is internal, so it only wraps existing Java references and code
			/// outside this assembly cannot create instances.
			/// </summary>
			internal STORAGE_TYPE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
