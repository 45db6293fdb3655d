/*
 * Exposes a Java response object to managed code. Instance properties read and write its content
 * bytes, encoding, type and two integer status fields, and static properties read and write four
 * integer fields on the Java class. Two CreateARResponse overloads call static Java factories and
 * return the result wrapped as ARHttpResponse. All access goes through JNI, with field and method
 * IDs looked up on first use and kept in static IntPtr fields. String and array values cross as
 * local references that are released after each get or set, while int values pass directly.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace PL
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']"

	[global::Android.Runtime.Register ("com/qualcomm/ar/pl/ARHttpResponse", DoNotGenerateAcw=true)]
	public partial class ARHttpResponse : global::Java.Lang.Object {

		/// <summary>
		/// Cached static field ID for ERROR_CANCELED. Static fields need GetStaticFieldID, since
		/// IDs from GetFieldID apply only to instance fields.
		/// </summary>
		static IntPtr ERROR_CANCELED_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/field[@name='ERROR_CANCELED']"
		[Register ("ERROR_CANCELED")]
		public static int ErrorCanceled {
			get {
				if (ERROR_CANCELED_jfieldId == IntPtr.Zero)
					ERROR_CANCELED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_CANCELED", "I");
				// Only the ID is cached, and the value is read from the Java class on every get,
				// so a change made on the Java side or through the setter shows up at once.
				return JNIEnv.GetStaticIntField (class_ref, ERROR_CANCELED_jfieldId);
			}
			set {
				if (ERROR_CANCELED_jfieldId == IntPtr.Zero)
					ERROR_CANCELED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_CANCELED", "I");
				// Writes the Java static field, so the new value is seen by every user of the
				// class in the process, Java code included.
				JNIEnv.SetStaticField (class_ref, ERROR_CANCELED_jfieldId, value);
			}
		}

		/// <summary>
		/// Follows the same pattern as ErrorCanceled. The four error properties differ only in the
		/// field name they look up.
		/// </summary>
		static IntPtr ERROR_NONE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/field[@name='ERROR_NONE']"
		[Register ("ERROR_NONE")]
		public static int ErrorNone {
			get {
				if (ERROR_NONE_jfieldId == IntPtr.Zero)
					ERROR_NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_NONE", "I");
				return JNIEnv.GetStaticIntField (class_ref, ERROR_NONE_jfieldId);
			}
			set {
				if (ERROR_NONE_jfieldId == IntPtr.Zero)
					ERROR_NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_NONE", "I");
				JNIEnv.SetStaticField (class_ref, ERROR_NONE_jfieldId, value);
			}
		}

		static IntPtr ERROR_OPERATION_FAILED_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/field[@name='ERROR_OPERATION_FAILED']"
		[Register ("ERROR_OPERATION_FAILED")]
		public static int ErrorOperationFailed {
			get {
				if (ERROR_OPERATION_FAILED_jfieldId == IntPtr.Zero)
					ERROR_OPERATION_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_OPERATION_FAILED", "I");
				return JNIEnv.GetStaticIntField (class_ref, ERROR_OPERATION_FAILED_jfieldId);
			}
			set {
				if (ERROR_OPERATION_FAILED_jfieldId == IntPtr.Zero)
					ERROR_OPERATION_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_OPERATION_FAILED", "I");
				JNIEnv.SetStaticField (class_ref, ERROR_OPERATION_FAILED_jfieldId, value);
			}
		}

		static IntPtr ERROR_TIMEOUT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/field[@name='ERROR_TIMEOUT']"
		[Register ("ERROR_TIMEOUT")]
		public static int ErrorTimeout {
			get {
				if (ERROR_TIMEOUT_jfieldId == IntPtr.Zero)
					ERROR_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_TIMEOUT", "I");
				return JNIEnv.GetStaticIntField (class_ref, ERROR_TIMEOUT_jfieldId);
			}
			set {
				if (ERROR_TIMEOUT_jfieldId == IntPtr.Zero)
					ERROR_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_TIMEOUT", "I");
				JNIEnv.SetStaticField (class_ref, ERROR_TIMEOUT_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for contentBytes, a Java byte array ("[B") marshalled the same way as
		/// ARHttpRequest.Content.
		/// </summary>
		static IntPtr contentBytes_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/field[@name='contentBytes']"
		[Register ("contentBytes")]
		public IList<byte> ContentBytes {
			get {
				if (contentBytes_jfieldId == IntPtr.Zero)
					contentBytes_jfieldId = JNIEnv.GetFieldID (class_ref, "contentBytes", "[B");
				// The JavaArray wrapper receives the local reference from GetObjectField through
				// TransferLocalRef and releases it itself.
				return (IList<byte>) global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, contentBytes_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (contentBytes_jfieldId == IntPtr.Zero)
					contentBytes_jfieldId = JNIEnv.GetFieldID (class_ref, "contentBytes", "[B");
				// The temporary Java array is deleted after SetField, since the object's field now
				// keeps the array.
				IntPtr local_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);JNIEnv.SetField (Handle, contentBytes_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		static IntPtr contentEncoding_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/field[@name='contentEncoding']"
		[Register ("contentEncoding")]
		public unsafe string ContentEncoding {
			get {
				if (contentEncoding_jfieldId == IntPtr.Zero)
					contentEncoding_jfieldId = JNIEnv.GetFieldID (class_ref, "contentEncoding", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, contentEncoding_jfieldId);
				// GetString converts the string and frees the local reference __ret in one call.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (contentEncoding_jfieldId == IntPtr.Zero)
					contentEncoding_jfieldId = JNIEnv.GetFieldID (class_ref, "contentEncoding", "Ljava/lang/String;");
				// NewString creates a local reference, and deleting it after SetField keeps local
				// references from piling up in the current JNI frame.
				IntPtr jnistr = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, contentEncoding_jfieldId, jnistr);
				JNIEnv.DeleteLocalRef (jnistr);
			}
		}

		static IntPtr contentType_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/field[@name='contentType']"
		[Register ("contentType")]
		public unsafe string ContentType {
			get {
				if (contentType_jfieldId == IntPtr.Zero)
					contentType_jfieldId = JNIEnv.GetFieldID (class_ref, "contentType", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, contentType_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (contentType_jfieldId == IntPtr.Zero)
					contentType_jfieldId = JNIEnv.GetFieldID (class_ref, "contentType", "Ljava/lang/String;");
				IntPtr jnistr = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, contentType_jfieldId, jnistr);
				JNIEnv.DeleteLocalRef (jnistr);
			}
		}

		static IntPtr networkStatus_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/field[@name='networkStatus']"
		[Register ("networkStatus")]
		public int NetworkStatus {
			get {
				if (networkStatus_jfieldId == IntPtr.Zero)
					networkStatus_jfieldId = JNIEnv.GetFieldID (class_ref, "networkStatus", "I");
				// GetIntField returns the primitive value directly, so there is no reference to
				// release.
				return JNIEnv.GetIntField (Handle, networkStatus_jfieldId);
			}
			set {
				if (networkStatus_jfieldId == IntPtr.Zero)
					networkStatus_jfieldId = JNIEnv.GetFieldID (class_ref, "networkStatus", "I");
				JNIEnv.SetField (Handle, networkStatus_jfieldId, value);
			}
		}

		static IntPtr statusCode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/field[@name='statusCode']"
		[Register ("statusCode")]
		public int StatusCode {
			get {
				if (statusCode_jfieldId == IntPtr.Zero)
					statusCode_jfieldId = JNIEnv.GetFieldID (class_ref, "statusCode", "I");
				return JNIEnv.GetIntField (Handle, statusCode_jfieldId);
			}
			set {
				if (statusCode_jfieldId == IntPtr.Zero)
					statusCode_jfieldId = JNIEnv.GetFieldID (class_ref, "statusCode", "I");
				JNIEnv.SetField (Handle, statusCode_jfieldId, value);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the class reference in java_class_handle on first use. Every ID
				// lookup and static field access in this class goes through it.
				return JNIEnv.FindClass ("com/qualcomm/ar/pl/ARHttpResponse", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this wrapper
		/// binds, for the base class to compare against the instance's runtime type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ARHttpResponse); }
		}

		/// <summary>
		/// Wraps an existing Java object. This is the form GetObject uses when CreateARResponse
		/// turns a returned reference into an ARHttpResponse.
		/// </summary>
		protected ARHttpResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/constructor[@name='ARHttpResponse' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ARHttpResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, so a second Java object is
			// never made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the runtime type with
				// signature "()V", so the subclass's own Java type is instantiated.
				if (GetType () != typeof (ARHttpResponse)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					// The handle is bound by SetHandle before FinishCreateInstance runs the Java
					// constructor.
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

		/// <summary>
		/// Each overload keeps its own cached method ID because the two Java methods share a name
		/// but differ in JNI signature: "(I)..." takes an int, and the other takes an HttpResponse.
		/// </summary>
		static IntPtr id_createARResponse_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/method[@name='createARResponse' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("createARResponse", "(I)Lcom/qualcomm/ar/pl/ARHttpResponse;", "")]
		public static unsafe global::PL.ARHttpResponse CreateARResponse (int p0)
		{
			if (id_createARResponse_I == IntPtr.Zero)
				id_createARResponse_I = JNIEnv.GetStaticMethodID (class_ref, "createARResponse", "(I)Lcom/qualcomm/ar/pl/ARHttpResponse;");
			// The int is passed as a JValue, and the returned local reference is wrapped as an
			// ARHttpResponse that takes ownership of it.
			global::PL.ARHttpResponse __ret = global::Java.Lang.Object.GetObject<global::PL.ARHttpResponse> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createARResponse_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_createARResponse_Lorg_apache_http_HttpResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpResponse']/method[@name='createARResponse' and count(parameter)=1 and parameter[1][@type='org.apache.http.HttpResponse']]"
		[Register ("createARResponse", "(Lorg/apache/http/HttpResponse;)Lcom/qualcomm/ar/pl/ARHttpResponse;", "")]
		public static unsafe global::PL.ARHttpResponse CreateARResponse (global::Org.Apache.Http.IHttpResponse p0)
		{
			if (id_createARResponse_Lorg_apache_http_HttpResponse_ == IntPtr.Zero)
				id_createARResponse_Lorg_apache_http_HttpResponse_ = JNIEnv.GetStaticMethodID (class_ref, "createARResponse", "(Lorg/apache/http/HttpResponse;)Lcom/qualcomm/ar/pl/ARHttpResponse;");
			// p0 reaches Java by its handle, and the result is wrapped the same way as in the int
			// overload.
			global::PL.ARHttpResponse __ret = global::Java.Lang.Object.GetObject<global::PL.ARHttpResponse> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createARResponse_Lorg_apache_http_HttpResponse_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
