/*
 * Wraps a Java-side Word object so C# code can use it over JNI: reading its length, code-unit
 * count, size, mask image and string, and getting a bounding box for an int argument. Each member
 * looks up its JNI method ID on first use, caches it in a static field, and then calls into Java.
 * Returned Java objects become managed wrappers through GetObject, which takes ownership of the
 * returned local reference. Getters use a virtual call when the runtime type is exactly Word and a
 * nonvirtual call on the Java class otherwise. Static n_* callbacks, created lazily by the
 * Get*Handler methods named in the Register attributes, let Java call into managed overrides by
 * finding the managed peer and forwarding to the matching property or method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Qualcomm.Vuforia
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='Word']"
    [global::Android.Runtime.Register ("com/qualcomm/vuforia/Word", DoNotGenerateAcw=true)]
    public class Word : global::Com.Qualcomm.Vuforia.Trackable {

        /// <summary>
        /// Holds the Java class handle after the first lookup. FindClass fills it through the ref
        /// argument on the first read of class_ref and returns the cached value on later reads, so
        /// every member shares one lookup.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/qualcomm/vuforia/Word", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where this binding layer sits. Each getter
        /// compares GetType() with ThresholdType to decide between a virtual call and a nonvirtual
        /// call into the Java Word implementation.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Word); }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. The transfer value
        /// tells the base class whether the wrapper takes over the passed reference or leaves it
        /// with the caller.
        /// </summary>
        protected Word (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Caches the method ID for the Java constructor that takes a long and a boolean, matching
        /// the (JZ)V signature below.
        /// </summary>
        static IntPtr id_ctor_JZ;
        // This method is auto-generated. Please do not modify it. Your changes will be overwritten.
        [Register (".ctor", "(JZ)V", "")]
        protected Word (long p0, bool p1)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already attached, so the constructor returns
            // instead of creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, creation goes through the subclass's runtime type, so the
            // Java object made is that subclass's own Java counterpart and not a plain Word.
            if (GetType () != typeof (Word)) {
                // StartCreateInstance allocates the object and SetHandle takes ownership of the
                // local reference before FinishCreateInstance runs the Java constructor with the
                // same two arguments. Handle is therefore set before the constructor runs.
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
                return;
            }

            // When the type is exactly Word, creation uses the cached constructor ID on class_ref.
            // The ID is looked up only once and reused for every later instance.
            if (id_ctor_JZ == IntPtr.Zero)
                id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
        }

        static IntPtr id_getClassType;
        public static unsafe global::Com.Qualcomm.Vuforia.Type ClassType {
            // This method is auto-generated. Please do not modify it. Your changes will be overwritten.
            [Register ("getClassType", "()Lcom/qualcomm/vuforia/Type;", "GetGetClassTypeHandler")]
            get {
                // The getter is static, so there is no instance type to check and it always makes
                // a static call on class_ref.
                if (id_getClassType == IntPtr.Zero)
                    id_getClassType = JNIEnv.GetStaticMethodID (class_ref, "getClassType", "()Lcom/qualcomm/vuforia/Type;");
                // TransferLocalRef hands the returned local reference to the managed Type wrapper,
                // which then owns and releases it.
                return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getClassType), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Keeping the delegate in a static field means it is built only once and stays reachable
        /// for as long as Java may call through it.
        /// </summary>
        static Delegate cb_getLength;
#pragma warning disable 0169
        static Delegate GetGetLengthHandler ()
        {
            if (cb_getLength == null)
                cb_getLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength);
            return cb_getLength;
        }

        /// <summary>
        /// Java calls this when getLength runs on a managed subclass. DoNotTransfer is used because
        /// the this reference belongs to the Java caller and must not be released here. The call
        /// then forwards to the managed Length, which may be overridden.
        /// </summary>
        static int n_GetLength (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Qualcomm.Vuforia.Word __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Word> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Length;
        }
#pragma warning restore 0169

        static IntPtr id_getLength;
        public virtual unsafe int Length {
            // This method is auto-generated. Please do not modify it. Your changes will be overwritten.
            [Register ("getLength", "()I", "GetGetLengthHandler")]
            get {
                if (id_getLength == IntPtr.Zero)
                    id_getLength = JNIEnv.GetMethodID (class_ref, "getLength", "()I");
                // On the nonvirtual path, the method ID is looked up on ThresholdClass on every
                // call and is not cached, unlike id_getLength.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_getLength);
                else
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLength", "()I"));
            }
        }

        static Delegate cb_getMask;
#pragma warning disable 0169
        static Delegate GetGetMaskHandler ()
        {
            if (cb_getMask == null)
                cb_getMask = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMask);
            return cb_getMask;
        }

        static IntPtr n_GetMask (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Qualcomm.Vuforia.Word __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Word> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the managed Image's Java object
            // to return from the native method.
            return JNIEnv.ToLocalJniHandle (__this.Mask);
        }
#pragma warning restore 0169

        static IntPtr id_getMask;
        public virtual unsafe global::Com.Qualcomm.Vuforia.Image Mask {
            // This method is auto-generated. Please do not modify it. Your changes will be overwritten.
            [Register ("getMask", "()Lcom/qualcomm/vuforia/Image;", "GetGetMaskHandler")]
            get {
                if (id_getMask == IntPtr.Zero)
                    id_getMask = JNIEnv.GetMethodID (class_ref, "getMask", "()Lcom/qualcomm/vuforia/Image;");
                // Both branches wrap the returned Image with TransferLocalRef. The only difference
                // is whether Java dispatches on the object's actual class or is forced to Word's
                // implementation.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Image> (JNIEnv.CallObjectMethod  (Handle, id_getMask), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Image> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMask", "()Lcom/qualcomm/vuforia/Image;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getNumCodeUnits;
#pragma warning disable 0169
        static Delegate GetGetNumCodeUnitsHandler ()
        {
            if (cb_getNumCodeUnits == null)
                cb_getNumCodeUnits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumCodeUnits);
            return cb_getNumCodeUnits;
        }

        static int n_GetNumCodeUnits (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Qualcomm.Vuforia.Word __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Word> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards to the managed NumCodeUnits so a subclass override answers the Java call.
            return __this.NumCodeUnits;
        }
#pragma warning restore 0169

        static IntPtr id_getNumCodeUnits;
        public virtual unsafe int NumCodeUnits {
            // This method is auto-generated. Please do not modify it. Your changes will be overwritten.
            [Register ("getNumCodeUnits", "()I", "GetGetNumCodeUnitsHandler")]
            get {
                if (id_getNumCodeUnits == IntPtr.Zero)
                    id_getNumCodeUnits = JNIEnv.GetMethodID (class_ref, "getNumCodeUnits", "()I");
                // Same choice as in Length: the cached ID is used on the virtual path, while the
                // nonvirtual path looks the ID up again on ThresholdClass.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_getNumCodeUnits);
                else
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumCodeUnits", "()I"));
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
            global::Com.Qualcomm.Vuforia.Word __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Word> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed Vec2F back into a local reference for the Java caller.
            return JNIEnv.ToLocalJniHandle (__this.Size);
        }
#pragma warning restore 0169

        static IntPtr id_getSize;
        public virtual unsafe global::Com.Qualcomm.Vuforia.Vec2F Size {
            // This method is auto-generated. Please do not modify it. Your changes will be overwritten.
            [Register ("getSize", "()Lcom/qualcomm/vuforia/Vec2F;", "GetGetSizeHandler")]
            get {
                if (id_getSize == IntPtr.Zero)
                    id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()Lcom/qualcomm/vuforia/Vec2F;");
                // The Vec2F wrapper takes ownership of the returned local reference on both paths.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Vec2F> (JNIEnv.CallObjectMethod  (Handle, id_getSize), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Vec2F> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()Lcom/qualcomm/vuforia/Vec2F;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getStringU;
#pragma warning disable 0169
        static Delegate GetGetStringUHandler ()
        {
            if (cb_getStringU == null)
                cb_getStringU = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStringU);
            return cb_getStringU;
        }

        static IntPtr n_GetStringU (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Qualcomm.Vuforia.Word __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Word> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString turns the managed string into a new Java string, because the JNI return
            // type for this callback is a Java object reference.
            return JNIEnv.NewString (__this.StringU);
        }
#pragma warning restore 0169

        static IntPtr id_getStringU;
        public virtual unsafe string StringU {
            // This method is auto-generated. Please do not modify it. Your changes will be overwritten.
            [Register ("getStringU", "()Ljava/lang/String;", "GetGetStringUHandler")]
            get {
                if (id_getStringU == IntPtr.Zero)
                    id_getStringU = JNIEnv.GetMethodID (class_ref, "getStringU", "()Ljava/lang/String;");
                // GetString copies the Java string into a managed string. With TransferLocalRef it
                // also releases the local reference, so no JNI reference is left held by the
                // getter.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getStringU), JniHandleOwnership.TransferLocalRef);
                 else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStringU", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the static method ID for getCPtr, which takes a Word and returns a Java long.
        /// </summary>
        static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_Word_;
        // This method is auto-generated. Please do not modify it. Your changes will be overwritten.
        [Register ("getCPtr", "(Lcom/qualcomm/vuforia/Word;)J", "")]
        protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.Word p0)
        {
            if (id_getCPtr_Lcom_qualcomm_vuforia_Word_ == IntPtr.Zero)
                id_getCPtr_Lcom_qualcomm_vuforia_Word_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/Word;)J");
            // new JValue(p0) passes the Java object behind the managed Word wrapper. The long
            // result is returned exactly as Java produced it.
            return JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_Word_, new JValue (p0));
        }

        static Delegate cb_getLetterBoundingBox_I;
#pragma warning disable 0169
        static Delegate GetGetLetterBoundingBox_IHandler ()
        {
            if (cb_getLetterBoundingBox_I == null)
                cb_getLetterBoundingBox_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetLetterBoundingBox_I);
            return cb_getLetterBoundingBox_I;
        }

        /// <summary>
        /// The int argument is passed unchanged to the managed GetLetterBoundingBox, and the
        /// resulting Rectangle is returned to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetLetterBoundingBox_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Qualcomm.Vuforia.Word __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Word> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetLetterBoundingBox (p0));
        }
#pragma warning restore 0169

        static IntPtr id_getLetterBoundingBox_I;
        // This method is auto-generated. Please do not modify it. Your changes will be overwritten.
        [Register ("getLetterBoundingBox", "(I)Lcom/qualcomm/vuforia/Rectangle;", "GetGetLetterBoundingBox_IHandler")]
        public virtual unsafe global::Com.Qualcomm.Vuforia.Rectangle GetLetterBoundingBox (int p0)
        {
            // The ID for the one-int overload is cached separately from the other members. Its
            // signature (I) must match the Java method exactly, or GetMethodID will not find it.
            if (id_getLetterBoundingBox_I == IntPtr.Zero)
                id_getLetterBoundingBox_I = JNIEnv.GetMethodID (class_ref, "getLetterBoundingBox", "(I)Lcom/qualcomm/vuforia/Rectangle;");
            // The int argument goes to Java as a JValue on both paths. Whatever Java returns for
            // that argument is wrapped as a Rectangle that owns the returned local reference.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Rectangle> (JNIEnv.CallObjectMethod  (Handle, id_getLetterBoundingBox_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.Rectangle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLetterBoundingBox", "(I)Lcom/qualcomm/vuforia/Rectangle;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
        }

    }
}
