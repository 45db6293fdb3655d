/*
 * Wraps the Java class com/qualcomm/vuforia/Marker so managed code can create instances, read the
 * marker id, type and size, set the size, and call the static class-type and getCPtr methods
 * through JNI. Each JNI class reference and method ID is looked up on first use and kept in a
 * static field for later calls. Instance members choose a virtual or nonvirtual JNI call by
 * comparing the runtime type with ThresholdType. The n_ callbacks let Java invoke those members on
 * managed subclasses, and route the calls back into the managed properties and SetSize. The nested
 * MARKER_TYPE class only holds two integer constants.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia {
	// Metadata.xml XPath reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Marker']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/Marker", DoNotGenerateAcw=true)]
	public class Marker : global::Com.Qualcomm.Vuforia.Trackable {

		/// <summary>
		/// Holds the cached global reference to the Java class, which FindClass fills through the
		/// ref parameter on the first read of class_ref; new hides the inherited field so Marker
		/// keeps its own class handle.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/Marker", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark Marker as the boundary for dispatch: instance
		/// members compare the runtime type with ThresholdType, and for subclasses they call this
		/// exact Java class nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Marker); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether to take over, copy
		/// or leave the passed reference.
		/// </summary>
		protected Marker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Marker']/constructor[@name='Marker' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected unsafe Marker (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java peer already exists, so a second Java object must
			// not be created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own Java
			// type, found through GetType, so Java calls on it can reach the subclass overrides.
			if (GetType () != typeof (Marker)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// The object is allocated first, and its (JZ)V constructor is run here with p0 and
				// p1, after SetHandle has tied the handle to this instance.
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// For an exact Marker, the constructor ID is looked up once and then reused.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_getClassType;
		public static unsafe global::Com.Qualcomm.Vuforia.Type ClassType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Marker']/method[@name='getClassType' and count(parameter)=0]"
			[Register ("getClassType", "()Lcom/qualcomm/vuforia/Type;", "GetGetClassTypeHandler")]
			get {
				// A static call has no override to bypass, so no type check is made;
				// TransferLocalRef lets GetObject take ownership of the returned local reference.
				if (id_getClassType == IntPtr.Zero)
					id_getClassType = JNIEnv.GetStaticMethodID (class_ref, "getClassType", "()Lcom/qualcomm/vuforia/Type;");
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getClassType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMarkerId;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_GetMarkerId once and caches it; this handler is named in the
		/// Register attribute on MarkerId, which is how a Java-side getMarkerId is wired to managed
		/// code.
		/// </summary>
		static Delegate GetGetMarkerIdHandler ()
		{
			if (cb_getMarkerId == null)
				cb_getMarkerId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMarkerId);
			return cb_getMarkerId;
		}

		static int n_GetMarkerId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI references belong to the calling Java frame;
			// GetObject only finds or wraps the managed instance.
			global::Com.Qualcomm.Vuforia.Marker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Marker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The property is read virtually, so a managed override of MarkerId supplies the value
			// that is returned to Java.
			return __this.MarkerId;
		}
#pragma warning restore 0169

		static IntPtr id_getMarkerId;
		public virtual unsafe int MarkerId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Marker']/method[@name='getMarkerId' and count(parameter)=0]"
			[Register ("getMarkerId", "()I", "GetGetMarkerIdHandler")]
			get {
				if (id_getMarkerId == IntPtr.Zero)
					id_getMarkerId = JNIEnv.GetMethodID (class_ref, "getMarkerId", "()I");
				// For example, on a plain Marker GetType() equals ThresholdType and the cached ID
				// is called virtually. On a managed subclass the call is made nonvirtually on the
				// Marker class, so Java's own getMarkerId runs instead of dispatching back into
				// the override. The method ID in that branch is looked up again on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMarkerId);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkerId", "()I"));
			}
		}

		static Delegate cb_getMarkerType;
#pragma warning disable 0169
		static Delegate GetGetMarkerTypeHandler ()
		{
			if (cb_getMarkerType == null)
				cb_getMarkerType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMarkerType);
			return cb_getMarkerType;
		}

		static int n_GetMarkerType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.Marker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Marker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarkerType;
		}
#pragma warning restore 0169

		static IntPtr id_getMarkerType;
		public virtual unsafe int MarkerType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Marker']/method[@name='getMarkerType' and count(parameter)=0]"
			[Register ("getMarkerType", "()I", "GetGetMarkerTypeHandler")]
			get {
				if (id_getMarkerType == IntPtr.Zero)
					id_getMarkerType = JNIEnv.GetMethodID (class_ref, "getMarkerType", "()I");
				// Uses the same virtual-or-nonvirtual rule as MarkerId.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMarkerType);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkerType", "()I"));
			}
		}

		static Delegate cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSize);
			return cb_getSize;
		}

		static IntPtr n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.Marker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Marker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the Size result, because the returned object's
			// own handle stays owned by its wrapper.
			return JNIEnv.ToLocalJniHandle (__this.Size);
		}
#pragma warning restore 0169

		static IntPtr id_getSize;
		public virtual unsafe global::Com.Qualcomm.Vuforia.Vec2F Size {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Marker']/method[@name='getSize' and count(parameter)=0]"
			[Register ("getSize", "()Lcom/qualcomm/vuforia/Vec2F;", "GetGetSizeHandler")]
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()Lcom/qualcomm/vuforia/Vec2F;");
				// In both branches, GetObject takes ownership of the returned local reference when
				// it wraps it as Vec2F.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Vec2F> (JNIEnv.CallObjectMethod  (Handle, id_getSize), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Vec2F> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()Lcom/qualcomm/vuforia/Vec2F;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_Marker_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Marker']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Marker']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/Marker;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.Marker p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_Marker_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_Marker_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/Marker;)J");
			// p0 is passed as a Java object reference through JValue, and the long returned by the
			// Java method comes back unchanged.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_Marker_, new JValue (p0));
			return __ret;
		}

		static Delegate cb_setSize_Lcom_qualcomm_vuforia_Vec2F_;
#pragma warning disable 0169
		static Delegate GetSetSize_Lcom_qualcomm_vuforia_Vec2F_Handler ()
		{
			if (cb_setSize_Lcom_qualcomm_vuforia_Vec2F_ == null)
				cb_setSize_Lcom_qualcomm_vuforia_Vec2F_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetSize_Lcom_qualcomm_vuforia_Vec2F_);
			return cb_setSize_Lcom_qualcomm_vuforia_Vec2F_;
		}

		static bool n_SetSize_Lcom_qualcomm_vuforia_Vec2F_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.Marker __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Marker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java argument without taking ownership of the caller's reference, then
			// passes it to the virtual SetSize so a managed override handles it.
			global::Com.Qualcomm.Vuforia.Vec2F p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Vec2F> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetSize (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_setSize_Lcom_qualcomm_vuforia_Vec2F_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Marker']/method[@name='setSize' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Vec2F']]"
		[Register ("setSize", "(Lcom/qualcomm/vuforia/Vec2F;)Z", "GetSetSize_Lcom_qualcomm_vuforia_Vec2F_Handler")]
		public virtual unsafe bool SetSize (global::Com.Qualcomm.Vuforia.Vec2F p0)
		{
			if (id_setSize_Lcom_qualcomm_vuforia_Vec2F_ == IntPtr.Zero)
				id_setSize_Lcom_qualcomm_vuforia_Vec2F_ = JNIEnv.GetMethodID (class_ref, "setSize", "(Lcom/qualcomm/vuforia/Vec2F;)Z");
			// Uses the same dispatch choice as the getters, and returns the Java boolean result as
			// it is.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_setSize_Lcom_qualcomm_vuforia_Vec2F_, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSize", "(Lcom/qualcomm/vuforia/Vec2F;)Z"), new JValue (p0));
		}

		/// <summary>
		/// A nested wrapper whose only data are two int constants. Because they are C# consts,
		/// reading them makes no JNI call. Its constructor is internal.
		/// </summary>
		[global::Android.Runtime.Register ("com/qualcomm/vuforia/Marker$MARKER_TYPE", DoNotGenerateAcw=true)]
		public sealed class MARKER_TYPE : global::Java.Lang.Object {

			internal new static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/qualcomm/vuforia/Marker$MARKER_TYPE", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MARKER_TYPE); }
			}

			internal MARKER_TYPE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Marker.MARKER_TYPE']/field[@name='ID_FRAME']"
			[Register ("ID_FRAME")]
			public const int IdFrame = (int) 1;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Marker.MARKER_TYPE']/field[@name='INVALID']"
			[Register ("INVALID")]
			public const int Invalid = (int) 0;
		}
	}
}
