/*
 * Wraps a Java object that implements com/qualcomm/vuforia/VuforiaConstants as the C# interface
 * IVuforiaConstants. The constructor first checks the handle against that interface. It then keeps
 * a global reference to the object's own runtime class, which ThresholdClass reports and Dispose
 * releases.
 */
using System;
using Android.Runtime;


namespace Com.Qualcomm.Vuforia {
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/VuforiaConstants", DoNotGenerateAcw=true)]
	internal class IVuforiaConstantsInvoker : global::Java.Lang.Object, global::Com.Qualcomm.Vuforia.IVuforiaConstants {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/qualcomm/vuforia/VuforiaConstants");
		IntPtr class_ref;
		public static global::Com.Qualcomm.Vuforia.IVuforiaConstants GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.IVuforiaConstants> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs before the base constructor takes the handle, so a wrong object is
			// rejected with an InvalidCastException naming both classes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.qualcomm.vuforia.VuforiaConstants"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field lets a repeated Dispose skip DeleteGlobalRef rather than free the
			// same reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVuforiaConstantsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one and the local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IVuforiaConstantsInvoker); }
		}
	}
}
