/*
 * Exposes a Java request object to managed code. Each property reads or writes one field of the
 * wrapped Java instance through JNI, and CreateHttpRequest hands a whole instance to a static Java
 * method that returns an Apache HTTP client request. Fields and methods are located lazily: the
 * first access looks up the ID on class_ref and stores it in a static IntPtr that later accesses
 * reuse. Reference-type values cross as temporary local JNI references. Getters hand these to the
 * returned wrapper to release, and setters delete them once the Java field holds the value.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace PL
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']"

	[global::Android.Runtime.Register ("com/qualcomm/ar/pl/ARHttpRequest", DoNotGenerateAcw=true)]
	public partial class ARHttpRequest : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI field ID for content. It stays zero until the first get or set looks it up
		/// with signature "[B", a Java byte array.
		/// </summary>
		static IntPtr content_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']/field[@name='content']"
		[Register ("content")]
		public IList<byte> Content {
			get {
				if (content_jfieldId == IntPtr.Zero)
					content_jfieldId = JNIEnv.GetFieldID (class_ref, "content", "[B");
				// GetObjectField yields a new local reference, and TransferLocalRef gives it to
				// the returned JavaArray wrapper, so this getter must not delete it itself.
				return (IList<byte>) global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, content_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (content_jfieldId == IntPtr.Zero)
					content_jfieldId = JNIEnv.GetFieldID (class_ref, "content", "[B");
				// ToLocalJniHandle builds a Java byte array from value as a local reference. Once
				// SetField stores it in the object, the field keeps the array alive and the local
				// reference can be released.
				IntPtr local_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);JNIEnv.SetField (Handle, content_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		static IntPtr contentEncoding_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']/field[@name='contentEncoding']"
		[Register ("contentEncoding")]
		public unsafe string ContentEncoding {
			get {
				if (contentEncoding_jfieldId == IntPtr.Zero)
					contentEncoding_jfieldId = JNIEnv.GetFieldID (class_ref, "contentEncoding", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, contentEncoding_jfieldId);
				// With TransferLocalRef, GetString converts the Java string and releases the local
				// reference __ret in one step.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (contentEncoding_jfieldId == IntPtr.Zero)
					contentEncoding_jfieldId = JNIEnv.GetFieldID (class_ref, "contentEncoding", "Ljava/lang/String;");
				// NewString makes a Java string as a local reference. It is deleted right after
				// SetField because the object's field now holds the string, and leftover local
				// references would pile up in the current JNI frame.
				IntPtr jnistr = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, contentEncoding_jfieldId, jnistr);
				JNIEnv.DeleteLocalRef (jnistr);
			}
		}

		static IntPtr contentPath_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']/field[@name='contentPath']"
		[Register ("contentPath")]
		public unsafe string ContentPath {
			get {
				if (contentPath_jfieldId == IntPtr.Zero)
					contentPath_jfieldId = JNIEnv.GetFieldID (class_ref, "contentPath", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, contentPath_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (contentPath_jfieldId == IntPtr.Zero)
					contentPath_jfieldId = JNIEnv.GetFieldID (class_ref, "contentPath", "Ljava/lang/String;");
				IntPtr jnistr = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, contentPath_jfieldId, jnistr);
				JNIEnv.DeleteLocalRef (jnistr);
			}
		}

		static IntPtr contentType_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']/field[@name='contentType']"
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

		static IntPtr headers_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']/field[@name='headers']"
		[Register ("headers")]
		public IList<string> Headers {
			// Uses the same array marshalling as Content, but the signature "[Ljava/lang/String;"
			// makes this a Java String array, wrapped as IList<string>.
			get {
				if (headers_jfieldId == IntPtr.Zero)
					headers_jfieldId = JNIEnv.GetFieldID (class_ref, "headers", "[Ljava/lang/String;");
				return (IList<string>) global::Android.Runtime.JavaArray<string>.FromJniHandle (JNIEnv.GetObjectField (Handle, headers_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (headers_jfieldId == IntPtr.Zero)
					headers_jfieldId = JNIEnv.GetFieldID (class_ref, "headers", "[Ljava/lang/String;");
				IntPtr local_value = global::Android.Runtime.JavaArray<string>.ToLocalJniHandle (value);JNIEnv.SetField (Handle, headers_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		static IntPtr method_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']/field[@name='method']"
		[Register ("method")]
		public unsafe string Method {
			get {
				if (method_jfieldId == IntPtr.Zero)
					method_jfieldId = JNIEnv.GetFieldID (class_ref, "method", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, method_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (method_jfieldId == IntPtr.Zero)
					method_jfieldId = JNIEnv.GetFieldID (class_ref, "method", "Ljava/lang/String;");
				IntPtr jnistr = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, method_jfieldId, jnistr);
				JNIEnv.DeleteLocalRef (jnistr);
			}
		}

		static IntPtr nativeRequestPtr_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']/field[@name='nativeRequestPtr']"
		[Register ("nativeRequestPtr")]
		public long NativeRequestPtr {
			get {
				if (nativeRequestPtr_jfieldId == IntPtr.Zero)
					nativeRequestPtr_jfieldId = JNIEnv.GetFieldID (class_ref, "nativeRequestPtr", "J");
				// A long field ("J") is a primitive, so no JNI reference is created and none needs
				// deleting.
				return JNIEnv.GetLongField (Handle, nativeRequestPtr_jfieldId);
			}
			set {
				if (nativeRequestPtr_jfieldId == IntPtr.Zero)
					nativeRequestPtr_jfieldId = JNIEnv.GetFieldID (class_ref, "nativeRequestPtr", "J");
				JNIEnv.SetField (Handle, nativeRequestPtr_jfieldId, value);
			}
		}

		static IntPtr url_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']/field[@name='url']"
		[Register ("url")]
		public unsafe string Url {
			get {
				if (url_jfieldId == IntPtr.Zero)
					url_jfieldId = JNIEnv.GetFieldID (class_ref, "url", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, url_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (url_jfieldId == IntPtr.Zero)
					url_jfieldId = JNIEnv.GetFieldID (class_ref, "url", "Ljava/lang/String;");
				IntPtr jnistr = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, url_jfieldId, jnistr);
				JNIEnv.DeleteLocalRef (jnistr);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass with a ref handle stores the class reference in java_class_handle on
				// first use and returns it after that. Every field and method ID lookup in this
				// class goes through it.
				return JNIEnv.FindClass ("com/qualcomm/ar/pl/ARHttpRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this wrapper
		/// binds, for the Java.Lang.Object base to compare against the instance's runtime type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ARHttpRequest); }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value says whether the wrapper takes over
		/// the given reference, as the TransferLocalRef calls in this class do.
		/// </summary>
		protected ARHttpRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']/constructor[@name='ARHttpRequest' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ARHttpRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer can already be attached when the Java side started construction, and
			// returning here keeps a second Java object from being made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java type instantiated, so the object is built
				// from the runtime type and the "()V" signature instead of the bound class's
				// constructor ID.
				if (GetType () != typeof (ARHttpRequest)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					// Creation takes two steps: StartCreateInstance allocates and SetHandle binds
					// the handle to this wrapper, and only then does FinishCreateInstance run the
					// Java constructor.
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				// For the exact type, the no-argument <init> method ID is cached like the field
				// IDs.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_createHttpRequest_Lcom_qualcomm_ar_pl_ARHttpRequest_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.ar.pl']/class[@name='ARHttpRequest']/method[@name='createHttpRequest' and count(parameter)=1 and parameter[1][@type='com.qualcomm.ar.pl.ARHttpRequest']]"
		[Register ("createHttpRequest", "(Lcom/qualcomm/ar/pl/ARHttpRequest;)Lorg/apache/http/client/methods/HttpUriRequest;", "")]
		public static unsafe global::Org.Apache.Http.Client.Methods.IHttpUriRequest CreateHttpRequest (global::PL.ARHttpRequest p0)
		{
			if (id_createHttpRequest_Lcom_qualcomm_ar_pl_ARHttpRequest_ == IntPtr.Zero)
				id_createHttpRequest_Lcom_qualcomm_ar_pl_ARHttpRequest_ = JNIEnv.GetStaticMethodID (class_ref, "createHttpRequest", "(Lcom/qualcomm/ar/pl/ARHttpRequest;)Lorg/apache/http/client/methods/HttpUriRequest;");
			// p0 is passed by its Java handle, and the returned local reference is wrapped as an
			// IHttpUriRequest that takes ownership of it.
			global::Org.Apache.Http.Client.Methods.IHttpUriRequest __ret = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.Client.Methods.IHttpUriRequest> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createHttpRequest_Lcom_qualcomm_ar_pl_ARHttpRequest_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
