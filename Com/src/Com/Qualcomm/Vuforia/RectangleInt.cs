/*
 * Lets .NET code create and read a Java rectangle object with integer bounds through JNI, by
 * holding a handle to the Java peer and forwarding each call to it. The Java class handle and
 * every method ID are looked up on first use and kept in static fields. Each constructor has two
 * paths: one for an exact instance of this type and one for managed subclasses. Each getter has a
 * registered handler so Java can call back into managed overrides, and the getters use a
 * nonvirtual call for subclasses so that this callback path does not loop.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia {
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/RectangleInt", DoNotGenerateAcw=true)]
	public class RectangleInt : global::Com.Qualcomm.Vuforia.Area {
		/// <summary>
		/// Cached Java class handle. The `new` modifier hides the base class field, so this type
		/// keeps its own handle instead of sharing the base one.
		/// </summary>
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				// The first access resolves the class and stores it through the ref argument.
				// Later accesses return the cached value.
				return JNIEnv.FindClass ("com/qualcomm/vuforia/RectangleInt", ref java_class_handle);
			}
		}

		/// <summary>
		/// The getters compare against this pair to decide whether the runtime type is exactly this
		/// class or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RectangleInt); }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object; transfer tells the
		/// runtime whether the wrapper takes over the reference.
		/// </summary>
		protected RectangleInt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		static IntPtr id_ctor_IIII;
		[global::Android.Runtime.Register (".ctor", "(IIII)V", "")]
		public unsafe RectangleInt (int p0, int p1, int p2, int p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already being attached means the Java object exists. Returning here stops a
			// second Java object from being created and the first from being left unreferenced.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created by the managed type and a signature
			// string. The cached constructor ID belongs to this class, not to the subclass's Java
			// peer.
			if (GetType () != typeof (RectangleInt)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(IIII)V", new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and the constructor call are split so that the handle is bound before
				// the Java constructor body runs.
				JNIEnv.FinishCreateInstance (Handle, "(IIII)V", new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
				return;
			}

			// The ID is looked up only once. If two threads race here, both store the same ID, so
			// the extra lookup does no harm.
			if (id_ctor_IIII == IntPtr.Zero)
				id_ctor_IIII = JNIEnv.GetMethodID (class_ref, "<init>", "(IIII)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_IIII, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IIII, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		/// <summary>
		/// Java signature (JZ)V maps p0 to a Java long and p1 to a Java boolean. Apart from that
		/// signature, this follows the same create-or-return pattern as the four-int constructor.
		/// </summary>
		static IntPtr id_ctor_JZ;
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		protected unsafe RectangleInt (long p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (RectangleInt)) {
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

		/// <summary>
		/// Parameterless constructor. It uses the same subclass/exact-type split, passing no
		/// arguments to either create call.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RectangleInt () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (RectangleInt)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// p0 is passed as a Java object reference in a JValue, matching the object parameter in
		/// the signature.
		/// </summary>
		static IntPtr id_ctor_Lcom_qualcomm_vuforia_RectangleInt_;
		[global::Android.Runtime.Register (".ctor", "(Lcom/qualcomm/vuforia/RectangleInt;)V", "")]
		public unsafe RectangleInt (global::Com.Qualcomm.Vuforia.RectangleInt p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (RectangleInt)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/qualcomm/vuforia/RectangleInt;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/qualcomm/vuforia/RectangleInt;)V", new JValue (p0));
				return;
			}

			if (id_ctor_Lcom_qualcomm_vuforia_RectangleInt_ == IntPtr.Zero)
				id_ctor_Lcom_qualcomm_vuforia_RectangleInt_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/qualcomm/vuforia/RectangleInt;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_qualcomm_vuforia_RectangleInt_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_qualcomm_vuforia_RectangleInt_, new JValue (p0));
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getAreaSize. It is created on the first request
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_getAreaSize;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AreaSize, so the runtime can ask for it when binding
		/// a managed override of the property.
		/// </summary>
		static Delegate GetGetAreaSizeHandler ()
		{
			if (cb_getAreaSize == null)
				cb_getAreaSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaSize);
			return cb_getAreaSize;
		}

		/// <summary>
		/// Gets the managed wrapper for the Java `this` without taking ownership of the reference
		/// (DoNotTransfer), then reads AreaSize, which runs any managed override.
		/// </summary>
		static int n_GetAreaSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.RectangleInt __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.RectangleInt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaSize;
		}
		#pragma warning restore 0169

		static IntPtr id_getAreaSize;
		public virtual unsafe int AreaSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='RectangleInt']/method[@name='getAreaSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAreaSize", "()I", "GetGetAreaSizeHandler")]
			get {
				if (id_getAreaSize == IntPtr.Zero)
					id_getAreaSize = JNIEnv.GetMethodID (class_ref, "getAreaSize", "()I");
				// When the runtime type is exactly this class, a normal virtual call is used. For
				// a subclass, a virtual Java call could route back through n_GetAreaSize into the
				// override, so the nonvirtual call pins dispatch to this class's Java method.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getAreaSize);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAreaSize", "()I"));
			}
		}

		/// <summary>
		/// Handler delegate for getHeight, cached the same way as cb_getAreaSize.
		/// </summary>
		static Delegate cb_getHeight;
		#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Java-side entry into a managed Height override. It resolves the wrapper without
		/// ownership and reads the property.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.RectangleInt __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.RectangleInt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
		#pragma warning restore 0169

		static IntPtr id_getHeight;
		public virtual unsafe int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='RectangleInt']/method[@name='getHeight' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				// Lazy lookup of the ID for getHeight, used only on the exact-type path. The
				// subclass path below looks up its ID against ThresholdClass on every call.
				if (id_getHeight == IntPtr.Zero)
					id_getHeight = JNIEnv.GetMethodID (class_ref, "getHeight", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeight", "()I"));
			}
		}

		static Delegate cb_getLeftTopX;
		#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that the LeftTopX Register attribute names, creating it on the
		/// first call.
		/// </summary>
		static Delegate GetGetLeftTopXHandler ()
		{
			if (cb_getLeftTopX == null)
				cb_getLeftTopX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLeftTopX);
			return cb_getLeftTopX;
		}

		static int n_GetLeftTopX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.RectangleInt __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.RectangleInt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LeftTopX;
		}
		#pragma warning restore 0169

		static IntPtr id_getLeftTopX;
		/// <summary>
		/// Left-top X coordinate from the Java object. It uses the same exact-type versus subclass
		/// dispatch as AreaSize.
		/// </summary>
		public virtual unsafe int LeftTopX {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='RectangleInt']/method[@name='getLeftTopX' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLeftTopX", "()I", "GetGetLeftTopXHandler")]
			get {
				if (id_getLeftTopX == IntPtr.Zero)
					id_getLeftTopX = JNIEnv.GetMethodID (class_ref, "getLeftTopX", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getLeftTopX);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLeftTopX", "()I"));
			}
		}

		static Delegate cb_getLeftTopY;
		#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the callback that lets Java reach a managed LeftTopY override.
		/// </summary>
		static Delegate GetGetLeftTopYHandler ()
		{
			if (cb_getLeftTopY == null)
				cb_getLeftTopY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLeftTopY);
			return cb_getLeftTopY;
		}

		static int n_GetLeftTopY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.RectangleInt __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.RectangleInt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LeftTopY;
		}
		#pragma warning restore 0169

		static IntPtr id_getLeftTopY;
		/// <summary>
		/// Left-top Y coordinate, read through the same cached-ID and dispatch scheme.
		/// </summary>
		public virtual unsafe int LeftTopY {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='RectangleInt']/method[@name='getLeftTopY' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLeftTopY", "()I", "GetGetLeftTopYHandler")]
			get {
				if (id_getLeftTopY == IntPtr.Zero)
					id_getLeftTopY = JNIEnv.GetMethodID (class_ref, "getLeftTopY", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getLeftTopY);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLeftTopY", "()I"));
			}
		}

		static Delegate cb_getRightBottomX;
		#pragma warning disable 0169
		/// <summary>
		/// Caches the callback delegate that the RightBottomX Register attribute refers to.
		/// </summary>
		static Delegate GetGetRightBottomXHandler ()
		{
			if (cb_getRightBottomX == null)
				cb_getRightBottomX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRightBottomX);
			return cb_getRightBottomX;
		}

		static int n_GetRightBottomX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.RectangleInt __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.RectangleInt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RightBottomX;
		}
		#pragma warning restore 0169

		static IntPtr id_getRightBottomX;
		/// <summary>
		/// Right-bottom X coordinate. For subclasses, the nonvirtual branch stops the call from
		/// re-entering n_GetRightBottomX.
		/// </summary>
		public virtual unsafe int RightBottomX {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='RectangleInt']/method[@name='getRightBottomX' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRightBottomX", "()I", "GetGetRightBottomXHandler")]
			get {
				if (id_getRightBottomX == IntPtr.Zero)
					id_getRightBottomX = JNIEnv.GetMethodID (class_ref, "getRightBottomX", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getRightBottomX);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRightBottomX", "()I"));
			}
		}

		static Delegate cb_getRightBottomY;
		#pragma warning disable 0169
		/// <summary>
		/// Callback factory for RightBottomY, created on first use.
		/// </summary>
		static Delegate GetGetRightBottomYHandler ()
		{
			if (cb_getRightBottomY == null)
				cb_getRightBottomY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRightBottomY);
			return cb_getRightBottomY;
		}

		static int n_GetRightBottomY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.RectangleInt __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.RectangleInt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RightBottomY;
		}
		#pragma warning restore 0169

		static IntPtr id_getRightBottomY;
		/// <summary>
		/// Right-bottom Y coordinate. The result is whatever int the Java getter returns, and no
		/// check is made here.
		/// </summary>
		public virtual unsafe int RightBottomY {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='RectangleInt']/method[@name='getRightBottomY' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRightBottomY", "()I", "GetGetRightBottomYHandler")]
			get {
				if (id_getRightBottomY == IntPtr.Zero)
					id_getRightBottomY = JNIEnv.GetMethodID (class_ref, "getRightBottomY", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getRightBottomY);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRightBottomY", "()I"));
			}
		}

		static Delegate cb_getWidth;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the Width callback delegate once and then returns the cached one.
		/// </summary>
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWidth);
			return cb_getWidth;
		}

		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.RectangleInt __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.RectangleInt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
		#pragma warning restore 0169

		static IntPtr id_getWidth;
		/// <summary>
		/// Width from the Java getter. As with Height, it is read from Java and not computed from
		/// the corner coordinates on the managed side.
		/// </summary>
		public virtual unsafe int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='RectangleInt']/method[@name='getWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				if (id_getWidth == IntPtr.Zero)
					id_getWidth = JNIEnv.GetMethodID (class_ref, "getWidth", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWidth", "()I"));
			}
		}

		/// <summary>
		/// Static Java method, so its ID comes from GetStaticMethodID and the call goes to the
		/// class rather than to an instance; no virtual or nonvirtual choice applies.
		/// </summary>
		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_RectangleInt_;
		[global::Android.Runtime.Register ("getCPtr", "(Lcom/qualcomm/vuforia/RectangleInt;)J", "")]
		protected unsafe static long GetCPtr (global::Com.Qualcomm.Vuforia.RectangleInt p0)
		{
			if (id_getCPtr_Lcom_qualcomm_vuforia_RectangleInt_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_RectangleInt_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/RectangleInt;)J");
			// p0 is passed as an object reference, and the Java long result is returned as a C#
			// long.
			return JNIEnv.CallStaticLongMethod (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_RectangleInt_, new JValue (p0));
		}
	}
}
