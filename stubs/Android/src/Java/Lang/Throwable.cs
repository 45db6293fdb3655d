// Stand-in for Java.Lang's throwables as Mono.Android maps them onto .NET exceptions.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        readonly Object peer = new Object ();

        public Throwable ()
        {
        }

        public Throwable (string message) : base (message)
        {
        }

        public Throwable (string message, Throwable cause) : base (message, cause)
        {
        }

        public Throwable (IntPtr handle, JniHandleOwnership transfer)
        {
        }

        public IntPtr Handle {
            get { return peer.Handle; }
        }

        public virtual Throwable Cause {
            get { return InnerException as Throwable; }
        }

        public virtual string LocalizedMessage {
            get { return Message; }
        }

        public virtual void PrintStackTrace ()
        {
            Console.Error.WriteLine (ToString ());
        }

        public void Dispose ()
        {
        }

        public static Throwable FromException (System.Exception e)
        {
            return e as Throwable ?? new Throwable (e.Message);
        }
    }

    [Register ("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception () { }
        public Exception (string message) : base (message) { }
        public Exception (string message, Throwable cause) : base (message, cause) { }
        public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public class RuntimeException : Exception
    {
        public RuntimeException () { }
        public RuntimeException (string message) : base (message) { }
        public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException () { }
        public IllegalArgumentException (string message) : base (message) { }
    }

    [Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException () { }
        public IllegalStateException (string message) : base (message) { }
    }

    [Register ("java/lang/Error", DoNotGenerateAcw = true)]
    public class Error : Throwable
    {
        public Error () { }
        public Error (string message) : base (message) { }
    }

    [Register ("java/lang/UnsatisfiedLinkError", DoNotGenerateAcw = true)]
    public class UnsatisfiedLinkError : Error
    {
        public UnsatisfiedLinkError () { }
        public UnsatisfiedLinkError (string message) : base (message) { }
    }

    [Register ("java/lang/OutOfMemoryError", DoNotGenerateAcw = true)]
    public class OutOfMemoryError : Error
    {
        public OutOfMemoryError () { }
        public OutOfMemoryError (string message) : base (message) { }
    }
}
