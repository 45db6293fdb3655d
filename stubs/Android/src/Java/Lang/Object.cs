// Stand-in for Xamarin.Android's Java.Lang.Object: the base of every Java-side type. An object
// made in managed code is its own Java object (it gets a handle of its own at once); a binding
// type built through (IntPtr, JniHandleOwnership) takes the handle the stand-in JNIEnv gave it.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        IntPtr handle;

        public Object ()
        {
            handle = JNIEnv.AddPeer (this);
        }

        public Object (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle (handle, transfer);
        }

        ~Object ()
        {
            if (handle != IntPtr.Zero)
                JNIEnv.ReleasePeer (handle, this);
        }

        public IntPtr Handle {
            get { return handle; }
        }

        protected virtual IntPtr ThresholdClass {
            get { return JNIEnv.FindClass ("java/lang/Object"); }
        }

        protected virtual Type ThresholdType {
            get { return typeof (Object); }
        }

        public JniHandleOwnership JniHandleOwnership { get; private set; }

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JniHandleOwnership = transfer;
            if (value != IntPtr.Zero)
                JNIEnv.AttachPeer (value, this);
        }

        /// <summary>Lets go of the Java object, as Xamarin does: the handle becomes zero.</summary>
        public void Dispose ()
        {
            Dispose (true);
            if (handle != IntPtr.Zero)
                JNIEnv.ReleasePeer (handle, this);
            handle = IntPtr.Zero;
            GC.SuppressFinalize (this);
        }

        protected virtual void Dispose (bool disposing)
        {
        }

        public override string ToString ()
        {
            // Falls back to .NET's type name unless the handle resolves to a non-peer value;
            // Xamarin calls the Java object's toString.
            object target = handle == IntPtr.Zero ? null : JNIEnv.Resolve (handle);
            if (target != null && !(target is Object) && !ReferenceEquals (target, this))
                return target.ToString ();
            return base.ToString ();
        }

        /// <summary>The managed object for a handle: the attached one, or a new T wrapping it.</summary>
        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T) GetObject (handle, transfer, typeof (T));
        }

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T> (handle, transfer);
        }

        public static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            JNIEnv.Entry entry = JNIEnv.GetEntry (handle);
            Object peer = null;
            if (entry != null && entry.Peer != null && entry.Peer.TryGetTarget (out peer) && (type == null || type.IsInstanceOfType (peer)))
                return peer;
            object target = JNIEnv.Resolve (handle);
            if (target is IJavaObject jo && (type == null || type.IsInstanceOfType (jo)))
                return jo;
            if (target is string s && (type == null || type.IsAssignableFrom (typeof (String)))) {
                if (transfer != JniHandleOwnership.DoNotTransfer)
                    JNIEnv.DeleteLocalRef (handle);
                return new String (s);
            }
            Type concrete = type ?? typeof (Object);
            if (concrete.IsInterface || concrete.IsAbstract)
                concrete = concrete.Assembly.GetType (concrete.FullName + "Invoker") ?? concrete;
            ConstructorInfo ctor = concrete.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
            if (ctor == null)
                throw new InvalidCastException ("No (IntPtr, JniHandleOwnership) constructor on " + concrete.FullName);
            return (IJavaObject) ctor.Invoke (new object [] { handle, transfer });
        }

        /// <summary>
        /// Only string and int convert implicitly here; Xamarin's Object also converts from other
        /// primitives such as bool, long and double.
        /// </summary>
        public static implicit operator Object (string value) { return value == null ? null : new String (value); }
        public static implicit operator Object (int value) { return new Integer (value); }
    }
}
