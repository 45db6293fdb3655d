/*
 * Binds the Java class com/qualcomm/vuforia/MarkerTracker to a managed subclass of Tracker over
 * JNI. Each managed member looks up a JNI method ID once, caches it in a static field and calls
 * the Java method on Handle, wrapping any returned object with GetObject. When the instance is
 * exactly MarkerTracker the call is virtual; when it is a managed subclass the call goes
 * nonvirtually to ThresholdClass. Calls from Java come in through the Get...Handler methods named
 * in each Register attribute. Each handler builds its delegate once, and that delegate routes into
 * an n_ method, which finds the managed wrapper and calls its virtual member, so Java sees managed
 * overrides.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerTracker']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/MarkerTracker", DoNotGenerateAcw=true)]
	public class MarkerTracker : global::Com.Qualcomm.Vuforia.Tracker {

		/// <summary>
		/// Filled through the ref argument of JNIEnv.FindClass in class_ref, so the class lookup is
		/// stored here and reused by every later read of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/MarkerTracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType this decides how calls are dispatched: members compare
		/// GetType() with ThresholdType, and for a managed subclass they call the Java method
		/// nonvirtually against this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MarkerTracker); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the
		/// reference it is given.
		/// </summary>
		protected MarkerTracker (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI ID of the Java (long, boolean) constructor; it stays zero until the first
		/// direct MarkerTracker construction looks it up.
		/// </summary>
		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerTracker']/constructor[@name='MarkerTracker' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected MarkerTracker (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already bound to this wrapper, so the
			// constructor stops here and creates no second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the instance is created from the runtime type and the
			// signature, so the subclass's own Java type is instantiated rather than
			// MarkerTracker.
			if (GetType () != typeof (MarkerTracker)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// The start/finish pair first allocates the Java object and binds it to this wrapper
			// through SetHandle, then runs the Java constructor on it with the same arguments.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_getClassType;
		public static unsafe global::Com.Qualcomm.Vuforia.Type ClassType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerTracker']/method[@name='getClassType' and count(parameter)=0]"
			[Register ("getClassType", "()Lcom/qualcomm/vuforia/Type;", "GetGetClassTypeHandler")]
			get {
				if (id_getClassType == IntPtr.Zero)
					id_getClassType = JNIEnv.GetStaticMethodID (class_ref, "getClassType", "()Lcom/qualcomm/vuforia/Type;");
				// TransferLocalRef lets the returned wrapper take over the local reference
				// produced by the static call.
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getClassType), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Built once by GetGetNumMarkersHandler and then reused for every Java-to-managed call of
		/// getNumMarkers.
		/// </summary>
		static Delegate cb_getNumMarkers;
#pragma warning disable 0169
		/// <summary>
		/// Reached through the handler name given in the Register attribute on NumMarkers rather
		/// than by any direct call from C#.
		/// </summary>
		static Delegate GetGetNumMarkersHandler ()
		{
			if (cb_getNumMarkers == null)
				cb_getNumMarkers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumMarkers);
			return cb_getNumMarkers;
		}

		/// <summary>
		/// Runs when Java calls getNumMarkers on an object that has a managed peer. DoNotTransfer
		/// leaves the reference with the caller, and reading the virtual NumMarkers lets a managed
		/// override supply the answer.
		/// </summary>
		static int n_GetNumMarkers (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.MarkerTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.MarkerTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumMarkers;
		}
#pragma warning restore 0169

		static IntPtr id_getNumMarkers;
		public virtual unsafe int NumMarkers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerTracker']/method[@name='getNumMarkers' and count(parameter)=0]"
			[Register ("getNumMarkers", "()I", "GetGetNumMarkersHandler")]
			get {
				if (id_getNumMarkers == IntPtr.Zero)
					id_getNumMarkers = JNIEnv.GetMethodID (class_ref, "getNumMarkers", "()I");
				// An exact MarkerTracker is called virtually with the cached ID. A subclass gets a
				// nonvirtual call to MarkerTracker's Java method, so an override that calls base
				// reaches Java instead of looping back through the registered callback. That
				// branch looks up the method ID on every call.
				return GetType () == ThresholdType ?
					JNIEnv.CallIntMethod (Handle, id_getNumMarkers) :
					JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumMarkers", "()I"));
			}
		}

		static Delegate cb_createFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_;
#pragma warning disable 0169
		static Delegate GetCreateFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_Handler ()
		{
			if (cb_createFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_ == null)
				cb_createFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>) n_CreateFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_);
			return cb_createFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_;
		}

		/// <summary>
		/// Converts the JNI arguments to managed values without taking ownership of them, calls the
		/// virtual CreateFrameMarker, and returns a new local reference to the result for Java.
		/// </summary>
		static IntPtr n_CreateFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Qualcomm.Vuforia.MarkerTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.MarkerTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.Vec2F p2 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Vec2F> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.Marker __ret = __this.CreateFrameMarker (p0, p1, p2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_createFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerTracker']/method[@name='createFrameMarker' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.qualcomm.vuforia.Vec2F']]"
		[Register ("createFrameMarker", "(ILjava/lang/String;Lcom/qualcomm/vuforia/Vec2F;)Lcom/qualcomm/vuforia/Marker;", "GetCreateFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_Handler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.Marker CreateFrameMarker (int p0, string p1, global::Com.Qualcomm.Vuforia.Vec2F p2)
		{
			if (id_createFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_ == IntPtr.Zero)
				id_createFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_ = JNIEnv.GetMethodID (class_ref, "createFrameMarker", "(ILjava/lang/String;Lcom/qualcomm/vuforia/Vec2F;)Lcom/qualcomm/vuforia/Marker;");
			// p1 is copied into a new Java string, and that string's local reference is released
			// only after whichever branch runs has passed it to Java.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			global::Com.Qualcomm.Vuforia.Marker __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Marker> (JNIEnv.CallObjectMethod  (Handle, id_createFrameMarker_ILjava_lang_String_Lcom_qualcomm_vuforia_Vec2F_, new JValue (p0), new JValue (native_p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Marker> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createFrameMarker", "(ILjava/lang/String;Lcom/qualcomm/vuforia/Vec2F;)Lcom/qualcomm/vuforia/Marker;"), new JValue (p0), new JValue (native_p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_destroyMarker_Lcom_qualcomm_vuforia_Marker_;
#pragma warning disable 0169
		static Delegate GetDestroyMarker_Lcom_qualcomm_vuforia_Marker_Handler ()
		{
			if (cb_destroyMarker_Lcom_qualcomm_vuforia_Marker_ == null)
				cb_destroyMarker_Lcom_qualcomm_vuforia_Marker_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DestroyMarker_Lcom_qualcomm_vuforia_Marker_);
			return cb_destroyMarker_Lcom_qualcomm_vuforia_Marker_;
		}

		/// <summary>
		/// Wraps the Java marker without taking ownership and returns the managed override's
		/// boolean unchanged to Java.
		/// </summary>
		static bool n_DestroyMarker_Lcom_qualcomm_vuforia_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.MarkerTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.MarkerTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.Marker p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DestroyMarker (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_destroyMarker_Lcom_qualcomm_vuforia_Marker_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerTracker']/method[@name='destroyMarker' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Marker']]"
		[Register ("destroyMarker", "(Lcom/qualcomm/vuforia/Marker;)Z", "GetDestroyMarker_Lcom_qualcomm_vuforia_Marker_Handler")]
		public virtual unsafe bool DestroyMarker (global::Com.Qualcomm.Vuforia.Marker p0)
		{
			if (id_destroyMarker_Lcom_qualcomm_vuforia_Marker_ == IntPtr.Zero)
				id_destroyMarker_Lcom_qualcomm_vuforia_Marker_ = JNIEnv.GetMethodID (class_ref, "destroyMarker", "(Lcom/qualcomm/vuforia/Marker;)Z");
			bool __ret;
			// p0 is passed to Java as an object reference, and Java's boolean comes back as the
			// result.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_destroyMarker_Lcom_qualcomm_vuforia_Marker_, new JValue (p0));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "destroyMarker", "(Lcom/qualcomm/vuforia/Marker;)Z"), new JValue (p0));
			return __ret;
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_MarkerTracker_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerTracker']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.MarkerTracker']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/MarkerTracker;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.MarkerTracker p0)
		{
			// Static and registered without a handler, so Java has no callback path here and there
			// is nothing to override.
			if (id_getCPtr_Lcom_qualcomm_vuforia_MarkerTracker_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_MarkerTracker_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/MarkerTracker;)J");
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_MarkerTracker_, new JValue (p0));
			return __ret;
		}

		static Delegate cb_getMarker_I;
#pragma warning disable 0169
		static Delegate GetGetMarker_IHandler ()
		{
			if (cb_getMarker_I == null)
				cb_getMarker_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetMarker_I);
			return cb_getMarker_I;
		}

		static IntPtr n_GetMarker_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.MarkerTracker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.MarkerTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the marker returned by the
			// managed GetMarker.
			return JNIEnv.ToLocalJniHandle (__this.GetMarker (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getMarker_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='MarkerTracker']/method[@name='getMarker' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getMarker", "(I)Lcom/qualcomm/vuforia/Marker;", "GetGetMarker_IHandler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.Marker GetMarker (int p0)
		{
			if (id_getMarker_I == IntPtr.Zero)
				id_getMarker_I = JNIEnv.GetMethodID (class_ref, "getMarker", "(I)Lcom/qualcomm/vuforia/Marker;");
			// Same dispatch rule as NumMarkers; the int index goes to Java unchanged, and the
			// result wrapper takes over the returned local reference.
			return GetType () == ThresholdType ?
				global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Marker> (JNIEnv.CallObjectMethod  (Handle, id_getMarker_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef) :
				global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Marker> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarker", "(I)Lcom/qualcomm/vuforia/Marker;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}
	}
}
