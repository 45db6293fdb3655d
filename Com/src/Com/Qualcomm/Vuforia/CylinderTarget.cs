/*
 * Exposes a Java CylinderTarget object to C# through JNI, reading and setting its diameters, side
 * length and target id. Each member looks up a Java method ID on first use, caches it in a static
 * field, and then calls Java on the wrapper's Handle. The calls can also run the other way. The
 * n_* static callbacks, handed out by the Get*Handler methods named in the Register attributes,
 * let Java calls reach managed overrides. Every method-ID lookup goes through class_ref, which
 * resolves the Java class once and caches it in java_class_handle.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='CylinderTarget']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/CylinderTarget", DoNotGenerateAcw=true)]
	public class CylinderTarget : global::Com.Qualcomm.Vuforia.Trackable {
		/// <summary>
		/// Stays zero until the first class_ref read, because FindClass fills it through the ref
		/// argument.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Later reads return the cached handle instead of searching for the class again.
				return JNIEnv.FindClass ("com/qualcomm/vuforia/CylinderTarget", ref java_class_handle);
			}
		}

		/// <summary>
		/// The getters and setters use this class in their nonvirtual branch, so the call reaches
		/// this class's Java implementation rather than the most derived one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every instance member to tell a plain CylinderTarget from a
		/// managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CylinderTarget); }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether this wrapper takes
		/// ownership of that reference.
		/// </summary>
		protected CylinderTarget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached constructor method ID, filled only on the exact-type path below.
		/// </summary>
		static IntPtr id_ctor_JZ;
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		protected unsafe CylinderTarget (long p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so creating another object
			// here would give this wrapper a second peer.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from GetType() so that the
			// subclass's own Java type is built, and not a plain CylinderTarget.
			if (GetType () != typeof (CylinderTarget)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance takes the Handle as its first argument, so SetHandle must
				// run before it.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// The exact-type path uses the cached constructor ID from class_ref; the subclass path
			// above never touches id_ctor_JZ.
			if (id_ctor_JZ == IntPtr.Zero)
				id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Holds the marshalling delegate so that it is created at most once.
		/// </summary>
		static Delegate cb_getBottomDiameter;
#pragma warning disable 0169
		/// <summary>
		/// Named in BottomDiameter's Register attribute, so the runtime asks for it when a managed
		/// override must answer Java. Warning 0169 is disabled because no C# code calls these
		/// members.
		/// </summary>
		static Delegate GetGetBottomDiameterHandler ()
		{
			if (cb_getBottomDiameter == null)
				cb_getBottomDiameter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetBottomDiameter);
			return cb_getBottomDiameter;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java object without taking ownership (DoNotTransfer),
		/// then reads the virtual property, so a subclass override supplies the value.
		/// </summary>
		static float n_GetBottomDiameter (IntPtr jnienv, IntPtr native__this)
		{
			CylinderTarget __this = global::Java.Lang.Object.GetObject<CylinderTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BottomDiameter;
		}
#pragma warning restore 0169

		static IntPtr id_getBottomDiameter;
		public virtual unsafe float BottomDiameter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='CylinderTarget']/method[@name='getBottomDiameter' and count(parameter)=0]"
			[Register ("getBottomDiameter", "()F", "GetGetBottomDiameterHandler")]
			get {
				// The ID comes from class_ref, which is CylinderTarget's own class, and is cached
				// for later reads.
				if (id_getBottomDiameter == IntPtr.Zero)
					id_getBottomDiameter = JNIEnv.GetMethodID (class_ref, "getBottomDiameter", "()F");
				// Example: for a plain CylinderTarget the types match and a normal virtual call is
				// made. For a managed subclass the call is nonvirtual against ThresholdClass, and
				// its method ID is looked up again on every read and never cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod  (Handle, id_getBottomDiameter);
				else
					return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBottomDiameter", "()F"));
			}
		}

		static IntPtr id_getClassType;
		/// <summary>
		/// Static, so the call needs no instance or Handle and goes straight to class_ref.
		/// </summary>
		public static unsafe global::Com.Qualcomm.Vuforia.Type ClassType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='CylinderTarget']/method[@name='getClassType' and count(parameter)=0]"
			[Register ("getClassType", "()Lcom/qualcomm/vuforia/Type;", "GetGetClassTypeHandler")]
			get {
				if (id_getClassType == IntPtr.Zero)
					id_getClassType = JNIEnv.GetStaticMethodID (class_ref, "getClassType", "()Lcom/qualcomm/vuforia/Type;");
				// TransferLocalRef hands the returned local reference to the new wrapper, which
				// becomes responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getClassType), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the SideLength marshalling delegate so it is created at most once.
		/// </summary>
		static Delegate cb_getSideLength;
#pragma warning disable 0169
		static Delegate GetGetSideLengthHandler ()
		{
			if (cb_getSideLength == null)
				cb_getSideLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetSideLength);
			return cb_getSideLength;
		}

		static float n_GetSideLength (IntPtr jnienv, IntPtr native__this)
		{
			// Uses the same lookup as the other callbacks, then runs the virtual SideLength, so an
			// override answers Java.
			CylinderTarget __this = global::Java.Lang.Object.GetObject<CylinderTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SideLength;
		}
#pragma warning restore 0169

		static IntPtr id_getSideLength;
		public virtual unsafe float SideLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='CylinderTarget']/method[@name='getSideLength' and count(parameter)=0]"
			[Register ("getSideLength", "()F", "GetGetSideLengthHandler")]
			get {
				// Cached after the first read; only the exact-type branch uses it.
				if (id_getSideLength == IntPtr.Zero)
					id_getSideLength = JNIEnv.GetMethodID (class_ref, "getSideLength", "()F");
				// The choice between a virtual and a nonvirtual call follows the same rule as
				// BottomDiameter.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod  (Handle, id_getSideLength);
				else
					return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSideLength", "()F"));
			}
		}

		static Delegate cb_getTopDiameter;
#pragma warning disable 0169
		static Delegate GetGetTopDiameterHandler ()
		{
			if (cb_getTopDiameter == null)
				cb_getTopDiameter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetTopDiameter);
			return cb_getTopDiameter;
		}

		static float n_GetTopDiameter (IntPtr jnienv, IntPtr native__this)
		{
			// Java reads of the top diameter on a managed subclass arrive here and go to the
			// virtual property.
			CylinderTarget __this = global::Java.Lang.Object.GetObject<CylinderTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TopDiameter;
		}
#pragma warning restore 0169

		static IntPtr id_getTopDiameter;
		public virtual unsafe float TopDiameter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='CylinderTarget']/method[@name='getTopDiameter' and count(parameter)=0]"
			[Register ("getTopDiameter", "()F", "GetGetTopDiameterHandler")]
			get {
				if (id_getTopDiameter == IntPtr.Zero)
					id_getTopDiameter = JNIEnv.GetMethodID (class_ref, "getTopDiameter", "()F");
				// The same virtual-or-nonvirtual choice as the other getters.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod  (Handle, id_getTopDiameter);
				else
					return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTopDiameter", "()F"));
			}
		}

		static Delegate cb_getUniqueTargetId;
#pragma warning disable 0169
		static Delegate GetGetUniqueTargetIdHandler ()
		{
			if (cb_getUniqueTargetId == null)
				cb_getUniqueTargetId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUniqueTargetId);
			return cb_getUniqueTargetId;
		}

		static IntPtr n_GetUniqueTargetId (IntPtr jnienv, IntPtr native__this)
		{
			CylinderTarget __this = global::Java.Lang.Object.GetObject<CylinderTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string into a new Java string, because Java expects a jstring
			// handle as the return value.
			return JNIEnv.NewString (__this.UniqueTargetId);
		}
#pragma warning restore 0169

		static IntPtr id_getUniqueTargetId;
		public virtual unsafe string UniqueTargetId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='CylinderTarget']/method[@name='getUniqueTargetId' and count(parameter)=0]"
			[Register ("getUniqueTargetId", "()Ljava/lang/String;", "GetGetUniqueTargetIdHandler")]
			get {
				if (id_getUniqueTargetId == IntPtr.Zero)
					id_getUniqueTargetId = JNIEnv.GetMethodID (class_ref, "getUniqueTargetId", "()Ljava/lang/String;");
				// GetString turns the returned jstring into a managed string and, because of
				// TransferLocalRef, releases the local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUniqueTargetId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUniqueTargetId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_CylinderTarget_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='CylinderTarget']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.CylinderTarget']"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/CylinderTarget;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.CylinderTarget p0)
		{
			// Static lookup, cached like the instance IDs, but it uses GetStaticMethodID because
			// getCPtr is a static Java method.
			if (id_getCPtr_Lcom_qualcomm_vuforia_CylinderTarget_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_CylinderTarget_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/CylinderTarget;)J");
			// p0 is passed through a JValue built from the wrapper. The long result comes straight
			// back from the Java method without any conversion.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_CylinderTarget_, new JValue (p0));
			return __ret;
		}

		static Delegate cb_setBottomDiameter_F;
#pragma warning disable 0169
		static Delegate GetSetBottomDiameter_FHandler ()
		{
			if (cb_setBottomDiameter_F == null)
				cb_setBottomDiameter_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, bool>) n_SetBottomDiameter_F);
			return cb_setBottomDiameter_F;
		}

		/// <summary>
		/// Java setter calls on a managed subclass land here, and the override's bool result goes
		/// back to Java.
		/// </summary>
		static bool n_SetBottomDiameter_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			CylinderTarget __this = global::Java.Lang.Object.GetObject<CylinderTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetBottomDiameter (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setBottomDiameter_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='CylinderTarget']/method[@name='setBottomDiameter' and count(parameter)=1 and parameter[1][@type='float']"
		[Register ("setBottomDiameter", "(F)Z", "GetSetBottomDiameter_FHandler")]
		public virtual unsafe bool SetBottomDiameter (float p0)
		{
			if (id_setBottomDiameter_F == IntPtr.Zero)
				id_setBottomDiameter_F = JNIEnv.GetMethodID (class_ref, "setBottomDiameter", "(F)Z");
			// The float travels as a JValue. The bool comes straight from Java, and this code does
			// not interpret it.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_setBottomDiameter_F, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBottomDiameter", "(F)Z"), new JValue (p0));
		}

		static Delegate cb_setSideLength_F;
#pragma warning disable 0169
		static Delegate GetSetSideLength_FHandler ()
		{
			if (cb_setSideLength_F == null)
				cb_setSideLength_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, bool>) n_SetSideLength_F);
			return cb_setSideLength_F;
		}

		/// <summary>
		/// Routes Java's setSideLength to the virtual managed method, so overrides receive the
		/// argument.
		/// </summary>
		static bool n_SetSideLength_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			CylinderTarget __this = global::Java.Lang.Object.GetObject<CylinderTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetSideLength (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setSideLength_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='CylinderTarget']/method[@name='setSideLength' and count(parameter)=1 and parameter[1][@type='float']"
		[Register ("setSideLength", "(F)Z", "GetSetSideLength_FHandler")]
		public virtual unsafe bool SetSideLength (float p0)
		{
			if (id_setSideLength_F == IntPtr.Zero)
				id_setSideLength_F = JNIEnv.GetMethodID (class_ref, "setSideLength", "(F)Z");
			// A subclass instance goes through the nonvirtual call and looks up its method ID on
			// every call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_setSideLength_F, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSideLength", "(F)Z"), new JValue (p0));
		}

		static Delegate cb_setTopDiameter_F;
#pragma warning disable 0169
		static Delegate GetSetTopDiameter_FHandler ()
		{
			if (cb_setTopDiameter_F == null)
				cb_setTopDiameter_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, bool>) n_SetTopDiameter_F);
			return cb_setTopDiameter_F;
		}

		static bool n_SetTopDiameter_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			// Like the other setter callbacks, this does not take ownership of native__this.
			CylinderTarget __this = global::Java.Lang.Object.GetObject<CylinderTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetTopDiameter (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setTopDiameter_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='CylinderTarget']/method[@name='setTopDiameter' and count(parameter)=1 and parameter[1][@type='float']"
		[Register ("setTopDiameter", "(F)Z", "GetSetTopDiameter_FHandler")]
		public virtual unsafe bool SetTopDiameter (float p0)
		{
			if (id_setTopDiameter_F == IntPtr.Zero)
				id_setTopDiameter_F = JNIEnv.GetMethodID (class_ref, "setTopDiameter", "(F)Z");
			// Exact-type instances use the cached ID, and subclasses reach CylinderTarget's Java
			// setTopDiameter directly.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_setTopDiameter_F, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTopDiameter", "(F)Z"), new JValue (p0));
		}
	}
}
