/*
 * Wraps a Java MultiTarget object so that managed code can call its part methods through JNI, and
 * so that Java can call back into managed overrides of those methods. Each public member looks up
 * a JNI method ID once, caches it in a static field and calls through Handle. When the runtime
 * type is exactly MultiTarget the call is virtual. Otherwise it is nonvirtual against
 * ThresholdClass, so a subclass calling the base member reaches the Java implementation rather
 * than its own override. Each Get…Handler method builds and caches a delegate around an n_ method,
 * which turns raw JNI handles into managed wrappers and forwards to the virtual member.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	[Register ("com/qualcomm/vuforia/MultiTarget", DoNotGenerateAcw=true)]
	public class MultiTarget : Com.Qualcomm.Vuforia.Trackable
	{
		/// <summary>
		/// Filled in by JNIEnv.FindClass on the first read of class_ref and reused afterwards. It
		/// hides the base type's field so that lookups here target the MultiTarget Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/MultiTarget", ref java_class_handle);
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType let the members below tell an exact MultiTarget
		/// instance apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		protected override global::System.Type ThresholdType {
			get { return typeof (Com.Qualcomm.Vuforia.MultiTarget); }
		}
		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected MultiTarget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		static IntPtr id_ctor_JZ;
		/// <summary>
		/// Creates a new Java object through the (long, boolean) constructor, passing p0 and p1
		/// unchanged.
		/// </summary>
		[Register (".ctor", "(JZ)V", "")]
		protected unsafe MultiTarget (long p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from the subclass's own runtime type
			// rather than from class_ref, so Java-side calls can reach the subclass.
			if (GetType () != typeof (Com.Qualcomm.Vuforia.MultiTarget)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// The constructor ID is looked up on the first construction of an exact MultiTarget
			// and reused by later ones.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			// The local reference from StartCreateInstance is handed to this wrapper first, and
			// FinishCreateInstance then runs the Java constructor on that object with the same
			// arguments.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_getClassType;
		/// <summary>
		/// The getter is static, so it needs no ThresholdType check. The returned local reference
		/// is wrapped, and the wrapper takes ownership of it.
		/// </summary>
		public static new global::Com.Qualcomm.Vuforia.Type ClassType {
			[Register ("getClassType", "()Lcom/qualcomm/vuforia/Type;", "GetGetClassTypeHandler")]
			get {
				if (id_getClassType == IntPtr.Zero)
					id_getClassType = JNIEnv.GetStaticMethodID (class_ref, "getClassType", "()Lcom/qualcomm/vuforia/Type;");
				return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getClassType), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler named in NumParts' Register attribute. The delegate is built on the first call
		/// and the same instance is returned afterwards.
		/// </summary>
		static Delegate GetGetNumPartsHandler ()
		{
			if (cb_getNumParts == null)
				cb_getNumParts = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumParts);
			return cb_getNumParts;
		}

		/// <summary>
		/// Runs when Java calls getNumParts on an object that has a managed peer. DoNotTransfer is
		/// used because the JNI caller still owns native__this.
		/// </summary>
		static int n_GetNumParts (IntPtr jnienv, IntPtr native__this)
		{
			Com.Qualcomm.Vuforia.MultiTarget __this = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.MultiTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumParts;
		}
#pragma warning restore 0169

		static Delegate cb_getNumParts;
		static IntPtr id_getNumParts;
		/// <summary>
		/// Returns the int from Java unchanged.
		/// </summary>
		public virtual unsafe int NumParts {
			[Register ("getNumParts", "()I", "GetGetNumPartsHandler")]
			get {
				if (id_getNumParts == IntPtr.Zero)
					id_getNumParts = JNIEnv.GetMethodID (class_ref, "getNumParts", "()I");
				// In the subclass branch the method ID is fetched from ThresholdClass on every
				// call instead of coming from the cache.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getNumParts);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumParts", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler named in AddPart's Register attribute, cached in
		/// cb_addPart_Lcom_qualcomm_vuforia_Trackable_ after the first call.
		/// </summary>
		static Delegate GetAddPart_Lcom_qualcomm_vuforia_Trackable_Handler ()
		{
			if (cb_addPart_Lcom_qualcomm_vuforia_Trackable_ == null)
				cb_addPart_Lcom_qualcomm_vuforia_Trackable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_AddPart_Lcom_qualcomm_vuforia_Trackable_);
			return cb_addPart_Lcom_qualcomm_vuforia_Trackable_;
		}

		static int n_AddPart_Lcom_qualcomm_vuforia_Trackable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Qualcomm.Vuforia.MultiTarget __this = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.MultiTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both the object and its argument are wrapped without taking ownership, because the
			// references belong to the JNI caller.
			global::Com.Qualcomm.Vuforia.Trackable p0 = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Trackable> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.AddPart (p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_addPart_Lcom_qualcomm_vuforia_Trackable_;
		static IntPtr id_addPart_Lcom_qualcomm_vuforia_Trackable_;
		/// <summary>
		/// For example, a subclass that overrides AddPart and calls base.AddPart(part) has a
		/// GetType() that differs from ThresholdType. The else branch then runs the Java addPart
		/// nonvirtually, so the call does not loop back into the override.
		/// </summary>
		[Register ("addPart", "(Lcom/qualcomm/vuforia/Trackable;)I", "GetAddPart_Lcom_qualcomm_vuforia_Trackable_Handler")]
		public virtual unsafe int AddPart (Com.Qualcomm.Vuforia.Trackable p0)
		{
			if (id_addPart_Lcom_qualcomm_vuforia_Trackable_ == IntPtr.Zero)
				id_addPart_Lcom_qualcomm_vuforia_Trackable_ = JNIEnv.GetMethodID (class_ref, "addPart", "(Lcom/qualcomm/vuforia/Trackable;)I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_addPart_Lcom_qualcomm_vuforia_Trackable_, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addPart", "(Lcom/qualcomm/vuforia/Trackable;)I"), new JValue (p0));
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_MultiTarget_;
		/// <summary>
		/// Asks the Java class for the long value it associates with p0. The call is static, so
		/// neither Handle nor a type check is involved.
		/// </summary>
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/MultiTarget;)J", "")]
		protected static unsafe long GetCPtr (Com.Qualcomm.Vuforia.MultiTarget p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_MultiTarget_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_MultiTarget_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/MultiTarget;)J");
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_MultiTarget_, new JValue (p0));
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the int overload of getPart, kept in cb_getPart_I once created.
		/// </summary>
		static Delegate GetGetPart_IHandler ()
		{
			if (cb_getPart_I == null)
				cb_getPart_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPart_I);
			return cb_getPart_I;
		}

		static IntPtr n_GetPart_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Qualcomm.Vuforia.MultiTarget __this = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.MultiTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a local JNI reference so that it can be returned
			// to Java.
			return JNIEnv.ToLocalJniHandle (__this.GetPart (p0));
		}
#pragma warning restore 0169

		static Delegate cb_getPart_I;
		static IntPtr id_getPart_I;
		/// <summary>
		/// p0 is passed to Java as an int index, with no range check on the managed side. The
		/// returned reference is wrapped with TransferLocalRef, so the wrapper owns it.
		/// </summary>
		[Register ("getPart", "(I)Lcom/qualcomm/vuforia/Trackable;", "GetGetPart_IHandler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.Trackable GetPart (int p0)
		{
			if (id_getPart_I == IntPtr.Zero)
				id_getPart_I = JNIEnv.GetMethodID (class_ref, "getPart", "(I)Lcom/qualcomm/vuforia/Trackable;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Trackable> (JNIEnv.CallObjectMethod  (Handle, id_getPart_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Trackable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPart", "(I)Lcom/qualcomm/vuforia/Trackable;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the string overload of getPart. Its delegate is cached separately from the
		/// int overload's delegate.
		/// </summary>
		static Delegate GetGetPart_Ljava_lang_String_Handler ()
		{
			if (cb_getPart_Ljava_lang_String_ == null)
				cb_getPart_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPart_Ljava_lang_String_);
			return cb_getPart_Ljava_lang_String_;
		}

		static IntPtr n_GetPart_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Qualcomm.Vuforia.MultiTarget __this = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.MultiTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string, and the caller keeps its reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetPart (p0));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_getPart_Ljava_lang_String_;
		static IntPtr id_getPart_Ljava_lang_String_;
		/// <summary>
		/// Looks up a part by a string key instead of an index. The argument needs its own Java
		/// string, which is created before the call and released after it.
		/// </summary>
		[Register ("getPart", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/Trackable;", "GetGetPart_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Qualcomm.Vuforia.Trackable GetPart (string p0)
		{
			if (id_getPart_Ljava_lang_String_ == IntPtr.Zero)
				id_getPart_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPart", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/Trackable;");
			// Converts the managed string into a new local Java string, which either call branch
			// then passes as the argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Qualcomm.Vuforia.Trackable __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Trackable> (JNIEnv.CallObjectMethod  (Handle, id_getPart_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Trackable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPart", "(Ljava/lang/String;)Lcom/qualcomm/vuforia/Trackable;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Runs after both branches, once the Java method has returned, so the local string
			// reference is released whichever call was made.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getPartOffset, cached in cb_getPartOffset_ILcom_qualcomm_vuforia_Matrix34F_
		/// after the first call.
		/// </summary>
		static Delegate GetGetPartOffset_ILcom_qualcomm_vuforia_Matrix34F_Handler ()
		{
			if (cb_getPartOffset_ILcom_qualcomm_vuforia_Matrix34F_ == null)
				cb_getPartOffset_ILcom_qualcomm_vuforia_Matrix34F_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_GetPartOffset_ILcom_qualcomm_vuforia_Matrix34F_);
			return cb_getPartOffset_ILcom_qualcomm_vuforia_Matrix34F_;
		}

		static bool n_GetPartOffset_ILcom_qualcomm_vuforia_Matrix34F_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			Com.Qualcomm.Vuforia.MultiTarget __this = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.MultiTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Matrix34F argument is wrapped without taking ownership, and the boolean result
			// goes back to Java unchanged.
			global::Com.Qualcomm.Vuforia.Matrix34F p1 = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Matrix34F> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.GetPartOffset (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_getPartOffset_ILcom_qualcomm_vuforia_Matrix34F_;
		static IntPtr id_getPartOffset_ILcom_qualcomm_vuforia_Matrix34F_;
		/// <summary>
		/// p1 passes a reference to the Java Matrix34F object, not a copy, so any change the Java
		/// method makes to it shows through the same managed wrapper.
		/// </summary>
		[Register ("getPartOffset", "(ILcom/qualcomm/vuforia/Matrix34F;)Z", "GetGetPartOffset_ILcom_qualcomm_vuforia_Matrix34F_Handler")]
		public virtual unsafe bool GetPartOffset (int p0, global::Com.Qualcomm.Vuforia.Matrix34F p1)
		{
			if (id_getPartOffset_ILcom_qualcomm_vuforia_Matrix34F_ == IntPtr.Zero)
				id_getPartOffset_ILcom_qualcomm_vuforia_Matrix34F_ = JNIEnv.GetMethodID (class_ref, "getPartOffset", "(ILcom/qualcomm/vuforia/Matrix34F;)Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_getPartOffset_ILcom_qualcomm_vuforia_Matrix34F_, new JValue (p0), new JValue (p1));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPartOffset", "(ILcom/qualcomm/vuforia/Matrix34F;)Z"), new JValue (p0), new JValue (p1));
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for removePart, created once and reused.
		/// </summary>
		static Delegate GetRemovePart_IHandler ()
		{
			if (cb_removePart_I == null)
				cb_removePart_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_RemovePart_I);
			return cb_removePart_I;
		}

		/// <summary>
		/// Forwards Java's call to the managed RemovePart, so an override in a subclass is the one
		/// that runs.
		/// </summary>
		static bool n_RemovePart_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Qualcomm.Vuforia.MultiTarget __this = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.MultiTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemovePart (p0);
		}
#pragma warning restore 0169

		static Delegate cb_removePart_I;
		static IntPtr id_removePart_I;
		/// <summary>
		/// p0 goes to Java as an int index, and the boolean Java returns is passed back unchanged.
		/// </summary>
		[Register ("removePart", "(I)Z", "GetRemovePart_IHandler")]
		public virtual unsafe bool RemovePart (int p0)
		{
			if (id_removePart_I == IntPtr.Zero)
				id_removePart_I = JNIEnv.GetMethodID (class_ref, "removePart", "(I)Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_removePart_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removePart", "(I)Z"), new JValue (p0));
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setPartOffset, cached in cb_setPartOffset_ILcom_qualcomm_vuforia_Matrix34F_
		/// after the first call.
		/// </summary>
		static Delegate GetSetPartOffset_ILcom_qualcomm_vuforia_Matrix34F_Handler ()
		{
			if (cb_setPartOffset_ILcom_qualcomm_vuforia_Matrix34F_ == null)
				cb_setPartOffset_ILcom_qualcomm_vuforia_Matrix34F_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_SetPartOffset_ILcom_qualcomm_vuforia_Matrix34F_);
			return cb_setPartOffset_ILcom_qualcomm_vuforia_Matrix34F_;
		}

		/// <summary>
		/// Wraps the matrix reference without ownership and forwards both arguments to the managed
		/// SetPartOffset.
		/// </summary>
		static bool n_SetPartOffset_ILcom_qualcomm_vuforia_Matrix34F_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			Com.Qualcomm.Vuforia.MultiTarget __this = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.MultiTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Qualcomm.Vuforia.Matrix34F p1 = global::Java.Lang.Object.GetObject<Com.Qualcomm.Vuforia.Matrix34F> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetPartOffset (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_setPartOffset_ILcom_qualcomm_vuforia_Matrix34F_;
		static IntPtr id_setPartOffset_ILcom_qualcomm_vuforia_Matrix34F_;
		/// <summary>
		/// Passes index p0 and the matrix reference p1 to Java and returns Java's boolean
		/// unchanged. It uses the same virtual or nonvirtual choice as the other instance members.
		/// </summary>
		[Register ("setPartOffset", "(ILcom/qualcomm/vuforia/Matrix34F;)Z", "GetSetPartOffset_ILcom_qualcomm_vuforia_Matrix34F_Handler")]
		public virtual unsafe bool SetPartOffset (int p0, global::Com.Qualcomm.Vuforia.Matrix34F p1)
		{
			if (id_setPartOffset_ILcom_qualcomm_vuforia_Matrix34F_ == IntPtr.Zero)
				id_setPartOffset_ILcom_qualcomm_vuforia_Matrix34F_ = JNIEnv.GetMethodID (class_ref, "setPartOffset", "(ILcom/qualcomm/vuforia/Matrix34F;)Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_setPartOffset_ILcom_qualcomm_vuforia_Matrix34F_, new JValue (p0), new JValue (p1));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPartOffset", "(ILcom/qualcomm/vuforia/Matrix34F;)Z"), new JValue (p0), new JValue (p1));
		}

	}
}
