/*
 * Exposes a Java object of class com/qualcomm/vuforia/VideoBackgroundConfig to managed code
 * through JNI. Each Java getter and setter pair becomes a C# property, and the class also wraps
 * the Java delete method, the static getCPtr method and direct access to the swigCMemOwn boolean
 * field. Every managed call looks up its JNI method or field ID once, keeps it in a static field,
 * and then invokes it on Handle. The n_ methods run the other way: when Java calls one of these
 * methods on an object whose managed type derives from this class, they find the managed wrapper
 * and forward to the virtual member, so a managed override takes effect. All lookups start from
 * class_ref, which resolves and caches the Java class on first use.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/VideoBackgroundConfig", DoNotGenerateAcw=true)]
	public class VideoBackgroundConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']/field[@name='swigCMemOwn']"
		[Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			// Reads the Java field directly instead of calling a Java method; "Z" is the JNI type
			// code for boolean, so the signature must match the field's declared Java type.
			get {
				// The field ID is resolved once and shared by the getter and the setter;
				// IntPtr.Zero means it has not been looked up yet.
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				return JNIEnv.GetBooleanField (Handle, swigCMemOwn_jfieldId);
			}
			set {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				// Writes straight into the Java object's field, so no Java setter logic runs.
				JNIEnv.SetField (Handle, swigCMemOwn_jfieldId, value);
			}
		}
		static IntPtr swigCMemOwn_jfieldId;

		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on the first call and returns the cached handle
		/// afterwards, so every method and field lookup in this class starts from the same class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/VideoBackgroundConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this binding's level in the hierarchy; the members
		/// below compare GetType() with ThresholdType to tell an exact instance from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VideoBackgroundConfig); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected VideoBackgroundConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']/constructor[@name='VideoBackgroundConfig']"
		[Register (".ctor", "()V", "")]
		public VideoBackgroundConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this instance, so the
			// constructor stops and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java object is created from GetType() by signature, so it
			// is an instance of the subclass's own Java type and Java calls to overridden methods
			// can reach the managed overrides.
			if (GetType () != typeof (VideoBackgroundConfig)) {
				// Allocation and the constructor call are split so that Handle is already set when
				// the Java constructor runs; a callback into a managed override during
				// construction can then resolve this instance. The allocated local reference is
				// handed over to the wrapper.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Exact-type path: the no-argument constructor ID is cached and reused for every later
			// construction of this class.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']/constructor[@name='VideoBackgroundConfig' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected VideoBackgroundConfig (long p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Follows the same two paths as the parameterless constructor, passing p0 and p1 as a
			// Java long and boolean to match the (JZ)V signature.
			if (GetType () != typeof (VideoBackgroundConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}
		static IntPtr id_ctor_JZ;

		/// <summary>
		/// The delegate is created once and kept in a static field, so it stays reachable for as
		/// long as Java may call through it.
		/// </summary>
		static Delegate cb_getEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on the Enabled getter; the runtime
		/// calls it when binding native methods for a Java subclass peer, and it returns the
		/// wrapped n_GetEnabled.
		/// </summary>
		static Delegate GetGetEnabledHandler ()
		{
			if (cb_getEnabled == null)
				cb_getEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetEnabled);
			return cb_getEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Entry point from Java. The managed object is recovered with DoNotTransfer because the
		/// reference belongs to the Java caller, and the virtual Enabled property is read so that a
		/// subclass override answers.
		/// </summary>
		static bool n_GetEnabled (IntPtr jnienv, IntPtr native__this)
		{
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Enabled;
		}

		static Delegate cb_setEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}
#pragma warning restore 0169

		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Enabled = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']/method[@name='getEnabled' and count(parameter)=0]"
		public virtual bool Enabled {
			[Register ("getEnabled", "()Z", "GetGetEnabledHandler")]
			get {
				// The virtual method ID is cached on first use; only the exact-type branch below
				// uses it.
				if (id_getEnabled == IntPtr.Zero)
					id_getEnabled = JNIEnv.GetMethodID (class_ref, "getEnabled", "()Z");
				// When the object is exactly this class, a virtual call is enough. For a subclass,
				// a virtual call would dispatch to the subclass's Java peer, which calls back into
				// the managed override, and an override that calls base would recurse. The
				// nonvirtual call on ThresholdClass runs this class's Java method instead, and
				// that branch looks up its method ID on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnabled", "()Z"));
			}
			// The setter uses the same caching and dispatch split as the getter and passes value
			// as a JNI boolean.
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				if (id_setEnabled_Z == IntPtr.Zero)
					id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setEnabled_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabled", "(Z)V"), new JValue (value));
			}
		}
		static IntPtr id_getEnabled;
		static IntPtr id_setEnabled_Z;

		static Delegate cb_getPosition;
#pragma warning disable 0169
		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null)
				cb_getPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPosition);
			return cb_getPosition;
		}
#pragma warning restore 0169

		static IntPtr n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands the Java caller a new local reference to the Vec2I returned
			// by the managed Position property.
			return JNIEnv.ToLocalJniHandle (__this.Position);
		}

		static Delegate cb_setPosition_Lcom_qualcomm_vuforia_Vec2I_;
#pragma warning disable 0169
		static Delegate GetSetPosition_Lcom_qualcomm_vuforia_Vec2I_Handler ()
		{
			if (cb_setPosition_Lcom_qualcomm_vuforia_Vec2I_ == null)
				cb_setPosition_Lcom_qualcomm_vuforia_Vec2I_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPosition_Lcom_qualcomm_vuforia_Vec2I_);
			return cb_setPosition_Lcom_qualcomm_vuforia_Vec2I_;
		}
#pragma warning restore 0169

		static void n_SetPosition_Lcom_qualcomm_vuforia_Vec2I_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Vec2I is wrapped without taking ownership, because Java still owns the
			// reference it passed in.
			Vec2I p0 = global::Java.Lang.Object.GetObject<Vec2I> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Position = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']/method[@name='getPosition' and count(parameter)=0]"
		public virtual global::Com.Qualcomm.Vuforia.Vec2I Position {
			[Register ("getPosition", "()Lcom/qualcomm/vuforia/Vec2I;", "GetGetPositionHandler")]
			get {
				if (id_getPosition == IntPtr.Zero)
					id_getPosition = JNIEnv.GetMethodID (class_ref, "getPosition", "()Lcom/qualcomm/vuforia/Vec2I;");
				// The Java method returns a local reference, and TransferLocalRef passes its
				// ownership to GetObject, so the caller gets a Vec2I wrapper and has no raw
				// reference to release.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Vec2I> (JNIEnv.CallObjectMethod  (Handle, id_getPosition), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Vec2I> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPosition", "()Lcom/qualcomm/vuforia/Vec2I;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPosition", "(Lcom/qualcomm/vuforia/Vec2I;)V", "GetSetPosition_Lcom_qualcomm_vuforia_Vec2I_Handler")]
			set {
				if (id_setPosition_Lcom_qualcomm_vuforia_Vec2I_ == IntPtr.Zero)
					id_setPosition_Lcom_qualcomm_vuforia_Vec2I_ = JNIEnv.GetMethodID (class_ref, "setPosition", "(Lcom/qualcomm/vuforia/Vec2I;)V");
				// JValue wraps the Vec2I's Java handle as the single object argument of the
				// (Lcom/qualcomm/vuforia/Vec2I;)V signature.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPosition_Lcom_qualcomm_vuforia_Vec2I_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPosition", "(Lcom/qualcomm/vuforia/Vec2I;)V"), new JValue (value));
			}
		}
		static IntPtr id_getPosition;
		static IntPtr id_setPosition_Lcom_qualcomm_vuforia_Vec2I_;

		static Delegate cb_getReflection;
#pragma warning disable 0169
		static Delegate GetGetReflectionHandler ()
		{
			if (cb_getReflection == null)
				cb_getReflection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReflection);
			return cb_getReflection;
		}
#pragma warning restore 0169

		static int n_GetReflection (IntPtr jnienv, IntPtr native__this)
		{
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual Reflection property, so a subclass override supplies the
			// int that Java receives.
			return __this.Reflection;
		}

		static Delegate cb_setReflection_I;
#pragma warning disable 0169
		static Delegate GetSetReflection_IHandler ()
		{
			if (cb_setReflection_I == null)
				cb_setReflection_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReflection_I);
			return cb_setReflection_I;
		}
#pragma warning restore 0169

		static void n_SetReflection_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reflection = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']/method[@name='getReflection' and count(parameter)=0]"
		public virtual int Reflection {
			[Register ("getReflection", "()I", "GetGetReflectionHandler")]
			get {
				if (id_getReflection == IntPtr.Zero)
					id_getReflection = JNIEnv.GetMethodID (class_ref, "getReflection", "()I");
				// Reflection is a plain JNI int in both directions, with the same
				// cache-then-dispatch split as Enabled and no other conversion.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getReflection);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReflection", "()I"));
			}
			[Register ("setReflection", "(I)V", "GetSetReflection_IHandler")]
			set {
				if (id_setReflection_I == IntPtr.Zero)
					id_setReflection_I = JNIEnv.GetMethodID (class_ref, "setReflection", "(I)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setReflection_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReflection", "(I)V"), new JValue (value));
			}
		}
		static IntPtr id_getReflection;
		static IntPtr id_setReflection_I;

		static Delegate cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSize);
			return cb_getSize;
		}
#pragma warning restore 0169

		static IntPtr n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Mirrors n_GetPosition: the Size result leaves as a new local reference owned by the
			// Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Size);
		}

		static Delegate cb_setSize_Lcom_qualcomm_vuforia_Vec2I_;
#pragma warning disable 0169
		static Delegate GetSetSize_Lcom_qualcomm_vuforia_Vec2I_Handler ()
		{
			if (cb_setSize_Lcom_qualcomm_vuforia_Vec2I_ == null)
				cb_setSize_Lcom_qualcomm_vuforia_Vec2I_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSize_Lcom_qualcomm_vuforia_Vec2I_);
			return cb_setSize_Lcom_qualcomm_vuforia_Vec2I_;
		}
#pragma warning restore 0169

		static void n_SetSize_Lcom_qualcomm_vuforia_Vec2I_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in the Position setter callback, the Vec2I argument is borrowed, not owned.
			Vec2I p0 = global::Java.Lang.Object.GetObject<Vec2I> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Size = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']/method[@name='getSize' and count(parameter)=0]"
		public virtual global::Com.Qualcomm.Vuforia.Vec2I Size {
			[Register ("getSize", "()Lcom/qualcomm/vuforia/Vec2I;", "GetGetSizeHandler")]
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()Lcom/qualcomm/vuforia/Vec2I;");
				// Size handles its return value the same way as Position: the transferred local
				// reference is wrapped as a Vec2I.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Vec2I> (JNIEnv.CallObjectMethod  (Handle, id_getSize), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Vec2I> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()Lcom/qualcomm/vuforia/Vec2I;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSize", "(Lcom/qualcomm/vuforia/Vec2I;)V", "GetSetSize_Lcom_qualcomm_vuforia_Vec2I_Handler")]
			set {
				if (id_setSize_Lcom_qualcomm_vuforia_Vec2I_ == IntPtr.Zero)
					id_setSize_Lcom_qualcomm_vuforia_Vec2I_ = JNIEnv.GetMethodID (class_ref, "setSize", "(Lcom/qualcomm/vuforia/Vec2I;)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSize_Lcom_qualcomm_vuforia_Vec2I_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSize", "(Lcom/qualcomm/vuforia/Vec2I;)V"), new JValue (value));
			}
		}
		static IntPtr id_getSize;
		static IntPtr id_setSize_Lcom_qualcomm_vuforia_Vec2I_;

		static Delegate cb_getSynchronous;
#pragma warning disable 0169
		static Delegate GetGetSynchronousHandler ()
		{
			if (cb_getSynchronous == null)
				cb_getSynchronous = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetSynchronous);
			return cb_getSynchronous;
		}
#pragma warning restore 0169

		static bool n_GetSynchronous (IntPtr jnienv, IntPtr native__this)
		{
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual Synchronous property, so a managed override decides the
			// boolean that Java sees.
			return __this.Synchronous;
		}

		static Delegate cb_setSynchronous_Z;
#pragma warning disable 0169
		static Delegate GetSetSynchronous_ZHandler ()
		{
			if (cb_setSynchronous_Z == null)
				cb_setSynchronous_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSynchronous_Z);
			return cb_setSynchronous_Z;
		}
#pragma warning restore 0169

		static void n_SetSynchronous_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Synchronous = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']/method[@name='getSynchronous' and count(parameter)=0]"
		public virtual bool Synchronous {
			[Register ("getSynchronous", "()Z", "GetGetSynchronousHandler")]
			get {
				if (id_getSynchronous == IntPtr.Zero)
					id_getSynchronous = JNIEnv.GetMethodID (class_ref, "getSynchronous", "()Z");
				// Synchronous has the same shape as Enabled; only the Java method names differ, so
				// both need the same care if the dispatch logic changes.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getSynchronous);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSynchronous", "()Z"));
			}
			[Register ("setSynchronous", "(Z)V", "GetSetSynchronous_ZHandler")]
			set {
				if (id_setSynchronous_Z == IntPtr.Zero)
					id_setSynchronous_Z = JNIEnv.GetMethodID (class_ref, "setSynchronous", "(Z)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSynchronous_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSynchronous", "(Z)V"), new JValue (value));
			}
		}
		static IntPtr id_getSynchronous;
		static IntPtr id_setSynchronous_Z;

		static Delegate cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}
#pragma warning restore 0169

		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			// A Java call to delete on a subclass peer lands here and runs the managed Delete,
			// which a subclass may override.
			VideoBackgroundConfig __this = global::Java.Lang.Object.GetObject<VideoBackgroundConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		protected virtual void Delete ()
		{
			// Delete is protected, so only this class and its subclasses can invoke the Java
			// delete; it uses the same exact-type versus subclass dispatch as the properties.
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}
		static IntPtr id_delete;

		/// <summary>
		/// A static method ID; because static calls have no virtual dispatch, GetCPtr needs no
		/// subclass branch.
		/// </summary>
		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_VideoBackgroundConfig_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='VideoBackgroundConfig']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.VideoBackgroundConfig']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/VideoBackgroundConfig;)J", "")]
		protected static long GetCPtr (global::Com.Qualcomm.Vuforia.VideoBackgroundConfig p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_VideoBackgroundConfig_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_VideoBackgroundConfig_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/VideoBackgroundConfig;)J");
			try {
				// Calls the static Java getCPtr with p0's Java reference as its object argument
				// and returns the Java long unchanged.
				return JNIEnv.CallStaticLongMethod (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_VideoBackgroundConfig_, new JValue (p0));
			} finally {
			}
		}
	}
}
