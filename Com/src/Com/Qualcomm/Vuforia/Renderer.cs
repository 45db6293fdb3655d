/*
 * Wraps a Java Renderer class for managed code over JNI. Each member looks up a JNI field or
 * method ID on first use, caches it in a static, then reads, writes or calls the Java side through
 * the object's Handle. A call on an exact Renderer uses normal virtual JNI dispatch, while a call
 * on a managed subclass goes nonvirtually to the Java Renderer implementation, so a subclass
 * override that calls base does not loop back into itself. Each virtual member also has a static
 * handler that builds and caches a delegate; its n_ callback finds the managed object for an
 * incoming Java reference and invokes the managed virtual member. Java objects returned to managed
 * code are wrapped with GetObject, which takes over the local reference.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	// Metadata.xml XPath reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/Renderer", DoNotGenerateAcw=true)]
	public class Renderer : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/field[@name='swigCMemOwn']"
		[Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			// The field ID is resolved once against the Java class and cached in
			// swigCMemOwn_jfieldId, where "Z" is the JNI signature for boolean; the value itself
			// is read from the Java object on every access and never stored on the managed side.
			get {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				return JNIEnv.GetBooleanField (Handle, swigCMemOwn_jfieldId);
			}
			// Shares the cached field ID with the getter, so whichever accessor runs first
			// performs the lookup; the new value is written straight into the Java field.
			set {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				JNIEnv.SetField (Handle, swigCMemOwn_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached JNI field ID, where IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		static IntPtr swigCMemOwn_jfieldId;

		/// <summary>
		/// Filled in by JNIEnv.FindClass on first use and handed back on later calls, so the class
		/// is located only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method ID lookup in this class passes through this property, so all of
		/// them resolve against the same cached class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/Renderer", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the boundary that the dispatch checks compare
		/// against: an object whose runtime type equals ThresholdType is a plain Renderer, and
		/// anything else is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Renderer); }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether this wrapper takes over
		/// and later releases that reference.
		/// </summary>
		protected Renderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/constructor[@name='Renderer' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected Renderer (long p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer already exists, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java instance is created from the subclass's own type, so
			// Java can reach its overrides; StartCreateInstance gets the managed type and the
			// constructor signature rather than a cached method ID.
			if (GetType () != typeof (Renderer)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				// Creation happens in two steps: the object is allocated and the handle set before
				// the Java constructor runs with the same two arguments, so the managed peer is
				// already attached while that constructor executes.
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// Plain Renderer path: builds the Java Renderer through the cached (long, boolean)
			// constructor ID, and TransferLocalRef makes this wrapper the owner of the new
			// reference.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}
		/// <summary>
		/// Cached ID of the Java (long, boolean) constructor, resolved on the first plain Renderer
		/// construction and reused after that.
		/// </summary>
		static IntPtr id_ctor_JZ;


		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='getInstance' and count(parameter)=0]"
		public static Com.Qualcomm.Vuforia.Renderer Instance {
			// Calls the static Java getInstance each time the property is read; GetObject takes
			// ownership of the returned local reference, and a null Java result yields null.
			[Register ("getInstance", "()Lcom/qualcomm/vuforia/Renderer;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/qualcomm/vuforia/Renderer;");
				return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Renderer> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getInstance;

		/// <summary>
		/// Delegate used when Java calls getVideoBackgroundConfig, created on the first request and
		/// then reused.
		/// </summary>
		static Delegate cb_getVideoBackgroundConfig;
		static Delegate GetGetVideoBackgroundConfigHandler ()
		{
			if (cb_getVideoBackgroundConfig == null)
				cb_getVideoBackgroundConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoBackgroundConfig);
			return cb_getVideoBackgroundConfig;
		}

		/// <summary>
		/// Runs when Java calls getVideoBackgroundConfig. DoNotTransfer leaves the JNI-provided
		/// reference with its caller, and ToLocalJniHandle gives Java a new local reference to the
		/// managed result.
		/// </summary>
		static IntPtr n_GetVideoBackgroundConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.VideoBackgroundConfig);
		}

		static Delegate cb_setVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_;
		static Delegate GetSetVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_Handler ()
		{
			if (cb_setVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_ == null)
				cb_setVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_);
			return cb_setVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_;
		}

		/// <summary>
		/// The argument reference belongs to the JNI caller, so it is wrapped without taking
		/// ownership and then assigned through the managed setter, which a subclass may override.
		/// </summary>
		static void n_SetVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.VideoBackgroundConfig p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.VideoBackgroundConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.VideoBackgroundConfig = p0;
		}

		/// <summary>
		/// Method IDs for the getter and the setter, each resolved lazily from class_ref the first
		/// time that accessor runs on a plain Renderer.
		/// </summary>
		static IntPtr id_getVideoBackgroundConfig;
		static IntPtr id_setVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='getVideoBackgroundConfig' and count(parameter)=0]"
		public unsafe virtual global::Com.Qualcomm.Vuforia.VideoBackgroundConfig VideoBackgroundConfig {
			[Register ("getVideoBackgroundConfig", "()Lcom/qualcomm/vuforia/VideoBackgroundConfig;", "GetGetVideoBackgroundConfigHandler")]
			get {
				if (id_getVideoBackgroundConfig == IntPtr.Zero)
					id_getVideoBackgroundConfig = JNIEnv.GetMethodID (class_ref, "getVideoBackgroundConfig", "()Lcom/qualcomm/vuforia/VideoBackgroundConfig;");
				// For an exact Renderer this is a normal virtual call through the cached ID. For a
				// subclass it is a nonvirtual call to the Renderer implementation, and this path
				// looks the method ID up on ThresholdClass on every call instead of using the
				// cache. For example, a subclass override that reads base.VideoBackgroundConfig
				// lands here and reaches the Java Renderer method, not the Java subclass method
				// that would call the override again.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.VideoBackgroundConfig> (JNIEnv.CallObjectMethod  (Handle, id_getVideoBackgroundConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.VideoBackgroundConfig> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoBackgroundConfig", "()Lcom/qualcomm/vuforia/VideoBackgroundConfig;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setVideoBackgroundConfig", "(Lcom/qualcomm/vuforia/VideoBackgroundConfig;)V", "GetSetVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_Handler")]
			set {
				if (id_setVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_ == IntPtr.Zero)
					id_setVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_ = JNIEnv.GetMethodID (class_ref, "setVideoBackgroundConfig", "(Lcom/qualcomm/vuforia/VideoBackgroundConfig;)V");
				// Uses the same dispatch split as the getter, passing value to Java as a JValue
				// that wraps its Java reference.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setVideoBackgroundConfig_Lcom_qualcomm_vuforia_VideoBackgroundConfig_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoBackgroundConfig", "(Lcom/qualcomm/vuforia/VideoBackgroundConfig;)V"), new JValue (value));
			}
		}

		static Delegate cb_getVideoBackgroundTextureInfo;
		static Delegate GetGetVideoBackgroundTextureInfoHandler ()
		{
			if (cb_getVideoBackgroundTextureInfo == null)
				cb_getVideoBackgroundTextureInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoBackgroundTextureInfo);
			return cb_getVideoBackgroundTextureInfo;
		}

		/// <summary>
		/// Borrows the JNI reference to find the managed object, then returns a new local reference
		/// to the texture info that the managed getter produces.
		/// </summary>
		static IntPtr n_GetVideoBackgroundTextureInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.VideoBackgroundTextureInfo);
		}

		static IntPtr id_getVideoBackgroundTextureInfo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='getVideoBackgroundTextureInfo' and count(parameter)=0]"
		public unsafe virtual global::Com.Qualcomm.Vuforia.VideoBackgroundTextureInfo VideoBackgroundTextureInfo {
			[Register ("getVideoBackgroundTextureInfo", "()Lcom/qualcomm/vuforia/VideoBackgroundTextureInfo;", "GetGetVideoBackgroundTextureInfoHandler")]
			get {
				if (id_getVideoBackgroundTextureInfo == IntPtr.Zero)
					id_getVideoBackgroundTextureInfo = JNIEnv.GetMethodID (class_ref, "getVideoBackgroundTextureInfo", "()Lcom/qualcomm/vuforia/VideoBackgroundTextureInfo;");
				// A getter with no setter, so Java can only read this value through the binding;
				// the returned local reference is owned by the GetObject wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.VideoBackgroundTextureInfo> (JNIEnv.CallObjectMethod  (Handle, id_getVideoBackgroundTextureInfo), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.VideoBackgroundTextureInfo> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoBackgroundTextureInfo", "()Lcom/qualcomm/vuforia/VideoBackgroundTextureInfo;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_begin;
		static Delegate GetBeginHandler ()
		{
			if (cb_begin == null)
				cb_begin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Begin);
			return cb_begin;
		}

		/// <summary>
		/// Invokes the parameterless managed Begin, which a subclass may override, and hands the
		/// resulting State back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Begin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Begin ());
		}

		static IntPtr id_begin;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='begin' and count(parameter)=0]"
		[Register ("begin", "()Lcom/qualcomm/vuforia/State;", "GetBeginHandler")]
		public unsafe virtual global::Com.Qualcomm.Vuforia.State Begin ()
		{
			if (id_begin == IntPtr.Zero)
				id_begin = JNIEnv.GetMethodID (class_ref, "begin", "()Lcom/qualcomm/vuforia/State;");
			// The Java begin returns a local reference to a State object, and GetObject takes
			// ownership of it, so the caller has no reference to free.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.State> (JNIEnv.CallObjectMethod  (Handle, id_begin), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.State> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "begin", "()Lcom/qualcomm/vuforia/State;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_begin_Lcom_qualcomm_vuforia_State_;
		static Delegate GetBegin_Lcom_qualcomm_vuforia_State_Handler ()
		{
			if (cb_begin_Lcom_qualcomm_vuforia_State_ == null)
				cb_begin_Lcom_qualcomm_vuforia_State_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Begin_Lcom_qualcomm_vuforia_State_);
			return cb_begin_Lcom_qualcomm_vuforia_State_;
		}

		/// <summary>
		/// Both the Renderer reference and the State reference are borrowed from the JNI caller;
		/// the managed Begin overload is picked by the State argument.
		/// </summary>
		static void n_Begin_Lcom_qualcomm_vuforia_State_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.State p0 = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.State> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Begin (p0);
		}

		static IntPtr id_begin_Lcom_qualcomm_vuforia_State_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='begin' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.State']]"
		[Register ("begin", "(Lcom/qualcomm/vuforia/State;)V", "GetBegin_Lcom_qualcomm_vuforia_State_Handler")]
		public unsafe virtual void Begin (global::Com.Qualcomm.Vuforia.State p0)
		{
			// This overload shares the Java name begin with the parameterless one but has a
			// different signature, so it needs its own cached method ID.
			if (id_begin_Lcom_qualcomm_vuforia_State_ == IntPtr.Zero)
				id_begin_Lcom_qualcomm_vuforia_State_ = JNIEnv.GetMethodID (class_ref, "begin", "(Lcom/qualcomm/vuforia/State;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_begin_Lcom_qualcomm_vuforia_State_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "begin", "(Lcom/qualcomm/vuforia/State;)V"), new JValue (p0));
		}

		static Delegate cb_bindVideoBackground_I;
		static Delegate GetBindVideoBackground_IHandler ()
		{
			if (cb_bindVideoBackground_I == null)
				cb_bindVideoBackground_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_BindVideoBackground_I);
			return cb_bindVideoBackground_I;
		}

		/// <summary>
		/// The int argument arrives by value, and the managed bool result goes straight back as the
		/// Java boolean.
		/// </summary>
		static bool n_BindVideoBackground_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BindVideoBackground (p0);
		}

		static IntPtr id_bindVideoBackground_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='bindVideoBackground' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("bindVideoBackground", "(I)Z", "GetBindVideoBackground_IHandler")]
		public unsafe virtual bool BindVideoBackground (int p0)
		{
			if (id_bindVideoBackground_I == IntPtr.Zero)
				id_bindVideoBackground_I = JNIEnv.GetMethodID (class_ref, "bindVideoBackground", "(I)Z");
			// The boolean result comes straight back from the JNI call with no wrapping.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_bindVideoBackground_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bindVideoBackground", "(I)Z"), new JValue (p0));
		}

		static Delegate cb_delete;
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Lets a Java call to delete on a subclass instance reach a managed override of the
		/// protected Delete.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}

		static IntPtr id_delete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		protected unsafe virtual void Delete ()
		{
			// Delete is protected, so only this type and its subclasses can call the Java delete
			// through it.
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}

		static Delegate cb_drawVideoBackground;
		static Delegate GetDrawVideoBackgroundHandler ()
		{
			if (cb_drawVideoBackground == null)
				cb_drawVideoBackground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DrawVideoBackground);
			return cb_drawVideoBackground;
		}

		/// <summary>
		/// Returns the managed override's bool result directly to Java.
		/// </summary>
		static bool n_DrawVideoBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DrawVideoBackground ();
		}

		static IntPtr id_drawVideoBackground;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='drawVideoBackground' and count(parameter)=0]"
		[Register ("drawVideoBackground", "()Z", "GetDrawVideoBackgroundHandler")]
		public unsafe virtual bool DrawVideoBackground ()
		{
			// The result is taken from the Java boolean as it is, whichever dispatch path runs.
			if (id_drawVideoBackground == IntPtr.Zero)
				id_drawVideoBackground = JNIEnv.GetMethodID (class_ref, "drawVideoBackground", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_drawVideoBackground);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawVideoBackground", "()Z"));
		}

		static Delegate cb_end;
		static Delegate GetEndHandler ()
		{
			if (cb_end == null)
				cb_end = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_End);
			return cb_end;
		}

		/// <summary>
		/// Forwards a Java call to end into the managed End, which a subclass may override.
		/// </summary>
		static void n_End (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.End ();
		}

		static IntPtr id_end;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='end' and count(parameter)=0]"
		[Register ("end", "()V", "GetEndHandler")]
		public unsafe virtual void End ()
		{
			if (id_end == IntPtr.Zero)
				id_end = JNIEnv.GetMethodID (class_ref, "end", "()V");
			// This call takes no arguments and returns nothing, so the only difference between the
			// two paths is virtual versus nonvirtual dispatch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_end);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "end", "()V"));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.Renderer']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/Renderer;)J", "")]
		protected unsafe static long GetCPtr (global::Com.Qualcomm.Vuforia.Renderer p0)
		{
			// A static call, so there is no virtual or nonvirtual split; p0 is passed as a
			// reference, and the Java long comes back unchanged.
			if (id_getCPtr_Lcom_qualcomm_vuforia_Renderer_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_Renderer_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/Renderer;)J");
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_Renderer_, new JValue (p0));
			return __ret;
		}

		/// <summary>
		/// Static method ID, cached separately from the instance method IDs because it is looked up
		/// with GetStaticMethodID.
		/// </summary>
		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_Renderer_;

		static Delegate cb_setARProjection_FF;
		static Delegate GetSetARProjection_FFHandler ()
		{
			if (cb_setARProjection_FF == null)
				cb_setARProjection_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetARProjection_FF);
			return cb_setARProjection_FF;
		}

		/// <summary>
		/// Both floats arrive by value and are forwarded in the same order to the managed
		/// SetARProjection.
		/// </summary>
		static void n_SetARProjection_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetARProjection (p0, p1);
		}

		static IntPtr id_setARProjection_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='setARProjection' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("setARProjection", "(FF)V", "GetSetARProjection_FFHandler")]
		public unsafe virtual void SetARProjection (float p0, float p1)
		{
			if (id_setARProjection_FF == IntPtr.Zero)
				id_setARProjection_FF = JNIEnv.GetMethodID (class_ref, "setARProjection", "(FF)V");
			// The two floats are passed to Java unchanged and in order, each wrapped in a JValue.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setARProjection_FF, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setARProjection", "(FF)V"), new JValue (p0), new JValue (p1));
		}

		static Delegate cb_setVideoBackgroundTextureID_I;
		static Delegate GetSetVideoBackgroundTextureID_IHandler ()
		{
			if (cb_setVideoBackgroundTextureID_I == null)
				cb_setVideoBackgroundTextureID_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetVideoBackgroundTextureID_I);
			return cb_setVideoBackgroundTextureID_I;
		}

		/// <summary>
		/// The int is passed to the managed override, and its bool result becomes the Java return
		/// value.
		/// </summary>
		static bool n_SetVideoBackgroundTextureID_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.Renderer __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetVideoBackgroundTextureID (p0);
		}

		static IntPtr id_setVideoBackgroundTextureID_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Renderer']/method[@name='setVideoBackgroundTextureID' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVideoBackgroundTextureID", "(I)Z", "GetSetVideoBackgroundTextureID_IHandler")]
		public unsafe virtual bool SetVideoBackgroundTextureID (int p0)
		{
			if (id_setVideoBackgroundTextureID_I == IntPtr.Zero)
				id_setVideoBackgroundTextureID_I = JNIEnv.GetMethodID (class_ref, "setVideoBackgroundTextureID", "(I)Z");
			// The int argument is sent as a JValue, and the Java boolean result is returned as it
			// is.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_setVideoBackgroundTextureID_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoBackgroundTextureID", "(I)Z"), new JValue (p0));
		}

	}
}
