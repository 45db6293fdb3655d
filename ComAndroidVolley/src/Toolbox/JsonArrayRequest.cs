/*
 * Lets managed code create a Java JsonArrayRequest through JNI and call its parseNetworkResponse.
 * The constructor creates the Java peer and stores its handle, and the class reference and method
 * IDs are looked up once and kept in static fields. Java reaches managed overrides through a
 * cached delegate for n_ParseNetworkResponse, which finds the managed peer and calls
 * ParseNetworkResponse. That method calls back into Java, using a nonvirtual call for managed
 * subclasses so it does not loop back into their override.
 */
using System;
using Android.Runtime;

namespace Com.Android.Volley.Toolbox {
	[global::Android.Runtime.Register ("com/android/volley/toolbox/JsonArrayRequest", DoNotGenerateAcw=true)]
	public class JsonArrayRequest : global::Com.Android.Volley.Toolbox.JsonRequest {


		/// <summary>
		/// Casts the argument to Request and uses the base comparison, so an argument that is not a
		/// Request throws InvalidCastException at the cast.
		/// </summary>
		public override int CompareTo (global::Java.Lang.Object p0)
		{
			return base.CompareTo ((global::Com.Android.Volley.Request) p0);
		}

		/// <summary>
		/// JNI class reference, filled in by FindClass the first time class_ref is read and reused
		/// after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/android/volley/toolbox/JsonArrayRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the level where the Java type matches this managed
		/// type, and ParseNetworkResponse compares the runtime type against ThresholdType to choose
		/// its call path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (JsonArrayRequest); }
		}

		/// <summary>
		/// Wraps an existing Java object handle without creating a new Java instance, and transfer
		/// says who owns that reference.
		/// </summary>
		protected JsonArrayRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_Lcom_android_volley_Response_Listener_Lcom_android_volley_Response_ErrorListener_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.android.volley.toolbox']/class[@name='JsonArrayRequest']/constructor[@name='JsonArrayRequest' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.android.volley.Response.Listener'] and parameter[3][@type='com.android.volley.Response.ErrorListener']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/android/volley/Response$Listener;Lcom/android/volley/Response$ErrorListener;)V", "")]
		public JsonArrayRequest (string p0, global::Com.Android.Volley.Response.IListener p1, global::Com.Android.Volley.Response.IErrorListener p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, construction stops here so no second Java object
			// is made.
			if (Handle != IntPtr.Zero)
				return;

			// The string becomes a Java local reference, and both paths below delete it once the
			// Java constructor has run.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// For a managed subclass, the instance is built from the runtime type rather than the
			// cached constructor ID, so the Java object matches the subclass.
			if (GetType () != typeof (JsonArrayRequest)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Lcom/android/volley/Response$Listener;Lcom/android/volley/Response$ErrorListener;)V", new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Lcom/android/volley/Response$Listener;Lcom/android/volley/Response$ErrorListener;)V", new JValue (native_p0), new JValue (p1), new JValue (p2));
				JNIEnv.DeleteLocalRef (native_p0);
				return;
			}

		// The cached constructor ID is used only when the runtime type is exactly
		// JsonArrayRequest.
		if (id_ctor_Ljava_lang_String_Lcom_android_volley_Response_Listener_Lcom_android_volley_Response_ErrorListener_ == IntPtr.Zero)
			id_ctor_Ljava_lang_String_Lcom_android_volley_Response_Listener_Lcom_android_volley_Response_ErrorListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Lcom/android/volley/Response$Listener;Lcom/android/volley/Response$ErrorListener;)V");
			// StartCreateInstance allocates the object and TransferLocalRef hands its handle to
			// this wrapper, then FinishCreateInstance runs the Java constructor with the same
			// three arguments.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Lcom_android_volley_Response_Listener_Lcom_android_volley_Response_ErrorListener_, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Lcom_android_volley_Response_Listener_Lcom_android_volley_Response_ErrorListener_, new JValue (native_p0), new JValue (p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p0);
		}


		/// <summary>
		/// Delegate that Java uses to reach the managed ParseNetworkResponse, created once by the
		/// handler method below.
		/// </summary>
		static Delegate cb_parseNetworkResponse_Lcom_android_volley_NetworkResponse_;
#pragma warning disable 0169
		static Delegate GetParseNetworkResponse_Lcom_android_volley_NetworkResponse_Handler ()
		{
			if (cb_parseNetworkResponse_Lcom_android_volley_NetworkResponse_ == null)
				cb_parseNetworkResponse_Lcom_android_volley_NetworkResponse_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseNetworkResponse_Lcom_android_volley_NetworkResponse_);
			return cb_parseNetworkResponse_Lcom_android_volley_NetworkResponse_;
		}

		/// <summary>
		/// Java calls in here. Both handles are borrowed (DoNotTransfer), the managed override
		/// runs, and its result goes back as a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_ParseNetworkResponse_Lcom_android_volley_NetworkResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Android.Volley.Toolbox.JsonArrayRequest __this = global::Java.Lang.Object.GetObject<global::Com.Android.Volley.Toolbox.JsonArrayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Android.Volley.NetworkResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Android.Volley.NetworkResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ParseNetworkResponse (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_parseNetworkResponse_Lcom_android_volley_NetworkResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.volley.toolbox']/class[@name='JsonArrayRequest']/method[@name='parseNetworkResponse' and count(parameter)=1 and parameter[1][@type='com.android.volley.NetworkResponse']]"
		[Register ("parseNetworkResponse", "(Lcom/android/volley/NetworkResponse;)Lcom/android/volley/Response;", "GetParseNetworkResponse_Lcom_android_volley_NetworkResponse_Handler")]
		protected override global::Com.Android.Volley.Response ParseNetworkResponse (global::Com.Android.Volley.NetworkResponse p0)
		{
			if (id_parseNetworkResponse_Lcom_android_volley_NetworkResponse_ == IntPtr.Zero)
				id_parseNetworkResponse_Lcom_android_volley_NetworkResponse_ = JNIEnv.GetMethodID (class_ref, "parseNetworkResponse", "(Lcom/android/volley/NetworkResponse;)Lcom/android/volley/Response;");
			try {

				// For an object of exactly this type a virtual call is used. For a subclass, a
				// virtual call would dispatch back into the managed override and recurse, so the
				// Java version on ThresholdClass is called nonvirtually, and the returned local
				// reference is handed to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Android.Volley.Response> (JNIEnv.CallObjectMethod  (Handle, id_parseNetworkResponse_Lcom_android_volley_NetworkResponse_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Android.Volley.Response> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseNetworkResponse", "(Lcom/android/volley/NetworkResponse;)Lcom/android/volley/Response;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
