// Stand-in for Java.Lang's throwables as Mono.Android maps them onto .NET exceptions.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        readonly Object peer = new Object ();

        public Throwable (string message) : base (message)
        {
        }

        public IntPtr Handle {
            get { return peer.Handle; }
        }

        /// <summary>
        /// Does nothing here, so the peer keeps its handle; Xamarin's Dispose lets go of the Java
        /// object.
        /// </summary>
        public void Dispose ()
        {
        }
    }

    [Register ("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception (string message) : base (message) { }
    }

    [Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public class RuntimeException : Exception
    {
        public RuntimeException (string message) : base (message) { }
    }

    [Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException (string message) : base (message) { }
    }

    [Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException (string message) : base (message) { }
    }

    [Register ("java/lang/Error", DoNotGenerateAcw = true)]
    public class Error : Throwable
    {
        public Error (string message) : base (message) { }
    }

    [Register ("java/lang/UnsatisfiedLinkError", DoNotGenerateAcw = true)]
    public class UnsatisfiedLinkError : Error
    {
        public UnsatisfiedLinkError (string message) : base (message) { }
    }
}
