/*
 * Binds a managed class to the Java class com/android/volley/toolbox/ImageRequest through JNI so
 * that C# code can create and drive the Java image request. The constructor builds the Java peer
 * object, and the DeliverResponse and ParseNetworkResponse members forward their calls to the Java
 * methods. The static n_ callbacks carry calls from Java back into managed overrides. Class and
 * method IDs are looked up on first use and cached in static fields, where IntPtr.Zero or null
 * means a value has not been fetched yet.
 */
using System;
using System.Drawing;
using Android.Runtime;

namespace Com.Android.Volley.Toolbox
{
	[Register ("com/android/volley/toolbox/ImageRequest", DoNotGenerateAcw=true)]
	public class ImageRequest : Request
	{
		/// <summary>
		/// Holds the class reference that JNIEnv.FindClass fills in through class_ref the first
		/// time it is read.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Ljava_lang_String_Lcom_android_volley_Response_Listener_IILandroid_graphics_Bitmap_Config_Lcom_android_volley_Response_ErrorListener_;
		static Delegate cb_deliverResponse_Landroid_graphics_Bitmap_;
		static IntPtr id_deliverResponse_Landroid_graphics_Bitmap_;
		static Delegate cb_parseNetworkResponse_Lcom_android_volley_NetworkResponse_;
		static IntPtr id_parseNetworkResponse_Lcom_android_volley_NetworkResponse_;

		/// <summary>
		/// Describes a constructor taking a String, a Response$Listener, two ints, a Bitmap$Config
		/// and a Response$ErrorListener, and returning void; both creation paths use it.
		/// </summary>
		const string CtorSignature = "(Ljava/lang/String;Lcom/android/volley/Response$Listener;IILandroid/graphics/Bitmap$Config;Lcom/android/volley/Response$ErrorListener;)V";

		/// <summary>
		/// A p0 that is not a Request makes the cast throw InvalidCastException before the base
		/// comparison runs.
		/// </summary>
		public override int CompareTo (Java.Lang.Object p0)
		{
			return base.CompareTo ((Request)p0);
		}

		/// <summary>
		/// Casts the untyped response to Bitmap and passes it to the Bitmap overload, so a subclass
		/// that overrides only that overload still receives these calls.
		/// </summary>
		protected override void DeliverResponse (Java.Lang.Object responce)
		{
			DeliverResponse ((global::Android.Graphics.Bitmap)responce);
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/android/volley/toolbox/ImageRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType select the dispatch path in the methods below. A call
		/// from the exact ImageRequest type goes through a virtual Java call, while a subclass gets
		/// a nonvirtual call so the Java implementation runs instead of calling back into the
		/// managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ImageRequest); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether the wrapper takes over
		/// the JNI reference.
		/// </summary>
		protected ImageRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;Lcom/android/volley/Response$Listener;IILandroid/graphics/Bitmap$Config;Lcom/android/volley/Response$ErrorListener;)V", "")]
		public ImageRequest (string p0, Response.IListener p1, int p2, int p3, global::Android.Graphics.Bitmap.Config p4, Response.IErrorListener p5) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// This local reference is deleted on both return paths once the Java constructor has
			// copied the string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// For a subclass, the instance is created from the managed runtime type and the
			// signature string, so the Java object matches the subclass rather than plain
			// ImageRequest.
			if (GetType () != typeof (ImageRequest)) {
				SetHandle (
					JNIEnv.StartCreateInstance (GetType (), CtorSignature,
						new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5)),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, CtorSignature,
					new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5));
				JNIEnv.DeleteLocalRef (native_p0);
				return;
			}

			if (id_ctor_Ljava_lang_String_Lcom_android_volley_Response_Listener_IILandroid_graphics_Bitmap_Config_Lcom_android_volley_Response_ErrorListener_ == IntPtr.Zero)
				id_ctor_Ljava_lang_String_Lcom_android_volley_Response_Listener_IILandroid_graphics_Bitmap_Config_Lcom_android_volley_Response_ErrorListener_ = JNIEnv.GetMethodID (class_ref, "<init>", CtorSignature);

			// TransferLocalRef gives the wrapper ownership of the new local reference.
			SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Lcom_android_volley_Response_Listener_IILandroid_graphics_Bitmap_Config_Lcom_android_volley_Response_ErrorListener_,
					new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5)),
				JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Lcom_android_volley_Response_Listener_IILandroid_graphics_Bitmap_Config_Lcom_android_volley_Response_ErrorListener_,
				new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate GetDeliverResponse_Landroid_graphics_Bitmap_Handler ()
		{
			// Builds the callback delegate once and reuses it on later calls.
			if (cb_deliverResponse_Landroid_graphics_Bitmap_ == null)
				cb_deliverResponse_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeliverResponse_Landroid_graphics_Bitmap_);
			return cb_deliverResponse_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Java calls this when deliverResponse runs on a peer. It looks up the managed wrapper and
		/// the Bitmap without taking their references (DoNotTransfer), then calls the managed
		/// method virtually.
		/// </summary>
		static void n_DeliverResponse_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ImageRequest __this = Java.Lang.Object.GetObject<ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeliverResponse (p0);
		}

		[Register ("deliverResponse", "(Landroid/graphics/Bitmap;)V", "GetDeliverResponse_Landroid_graphics_Bitmap_Handler")]
		protected virtual void DeliverResponse (global::Android.Graphics.Bitmap p0)
		{
			if (id_deliverResponse_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_deliverResponse_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "deliverResponse", "(Landroid/graphics/Bitmap;)V");

			// A subclass must not reach CallVoidMethod here, because a virtual Java call would
			// route back through the callback and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_deliverResponse_Landroid_graphics_Bitmap_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deliverResponse", "(Landroid/graphics/Bitmap;)V"), new JValue (p0));
		}

		static Delegate GetParseNetworkResponse_Lcom_android_volley_NetworkResponse_Handler ()
		{
			if (cb_parseNetworkResponse_Lcom_android_volley_NetworkResponse_ == null)
				cb_parseNetworkResponse_Lcom_android_volley_NetworkResponse_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseNetworkResponse_Lcom_android_volley_NetworkResponse_);
			return cb_parseNetworkResponse_Lcom_android_volley_NetworkResponse_;
		}

		static IntPtr n_ParseNetworkResponse_Lcom_android_volley_NetworkResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ImageRequest __this = Java.Lang.Object.GetObject<ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			NetworkResponse p0 = Java.Lang.Object.GetObject<NetworkResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed Response is returned to Java as a new local JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.ParseNetworkResponse (p0));
		}

		[Register ("parseNetworkResponse", "(Lcom/android/volley/NetworkResponse;)Lcom/android/volley/Response;", "GetParseNetworkResponse_Lcom_android_volley_NetworkResponse_Handler")]
		protected override Response ParseNetworkResponse (NetworkResponse p0)
		{
			if (id_parseNetworkResponse_Lcom_android_volley_NetworkResponse_ == IntPtr.Zero)
				id_parseNetworkResponse_Lcom_android_volley_NetworkResponse_ = JNIEnv.GetMethodID (class_ref, "parseNetworkResponse", "(Lcom/android/volley/NetworkResponse;)Lcom/android/volley/Response;");

			// The returned local reference is wrapped, and the wrapper takes ownership of it.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<Response> (
					JNIEnv.CallObjectMethod (Handle, id_parseNetworkResponse_Lcom_android_volley_NetworkResponse_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);

			// This subclass path looks up the method ID again on every call instead of using the
			// cached field.
			return Java.Lang.Object.GetObject<Response> (
				JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseNetworkResponse", "(Lcom/android/volley/NetworkResponse;)Lcom/android/volley/Response;"), new JValue (p0)),
				JniHandleOwnership.TransferLocalRef);
		}
	}
}
