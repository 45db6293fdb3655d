// Stand-in for Xamarin.Android's Android.Runtime attributes and small JNI value types that the
// generated bindings use: Register, GeneratedEnum, JniHandleOwnership, JValue, IJavaObject.
using System;

namespace Android.Runtime
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor
        | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name)
        {
            Name = name;
        }

        public RegisterAttribute (string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; set; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>One JNI call argument: a primitive value or an object handle.</summary>
    public struct JValue
    {
        /// <summary>The boxed primitive, or an IntPtr handle for objects.</summary>
        public readonly object Value;

        public JValue (bool value) { Value = value; }
        public JValue (int value) { Value = value; }
        public JValue (long value) { Value = value; }
        public JValue (float value) { Value = value; }
        public JValue (IntPtr value) { Value = value; }
        public JValue (IJavaObject value) { Value = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Java never calls back into managed code here; the delegate is handed back as it is.</summary>
        public static Delegate CreateDelegate (Delegate dlg)
        {
            return dlg;
        }
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null)
                return null;
            if (instance is TResult direct)
                return direct;
            return Java.Lang.Object.GetObject<TResult> (instance.Handle, JniHandleOwnership.DoNotTransfer);
        }
    }
}
