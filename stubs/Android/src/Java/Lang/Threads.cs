// Stand-in for Java.Lang's IRunnable, JavaSystem and Runtime.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
    public interface IRunnable : IJavaObject
    {
        void Run ();
    }

    [Register ("java/lang/System", DoNotGenerateAcw = true)]
    public static class JavaSystem
    {
        public static void Gc ()
        {
            GC.Collect ();
        }

        /// <summary>Loads lib{name}.so from the app folder or the system's search path.</summary>
        public static void LoadLibrary (string libname)
        {
            string file = "lib" + libname + ".so";
            string local = System.IO.Path.Combine (AppContext.BaseDirectory, file);
            IntPtr h;
            if (!System.Runtime.InteropServices.NativeLibrary.TryLoad (System.IO.File.Exists (local) ? local : file, out h))
                throw new UnsatisfiedLinkError ("Couldn't load " + libname);
        }
    }

    [Register ("java/lang/Runtime", DoNotGenerateAcw = true)]
    public sealed class Runtime : Object
    {
        static readonly Runtime runtime = new Runtime ();

        public static Runtime GetRuntime ()
        {
            return runtime;
        }

        public long MaxMemory ()
        {
            // Reports .NET's total available memory, not the Java heap limit that Android gives.
            return GC.GetGCMemoryInfo ().TotalAvailableMemoryBytes;
        }
    }
}
