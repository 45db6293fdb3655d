// Stand-in for Java.Lang's IRunnable, Runnable, Thread, JavaSystem and Runtime.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
    public interface IRunnable : IJavaObject
    {
        void Run ();
    }

    [Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
    public sealed class Runnable : Object, IRunnable
    {
        readonly Action handler;

        public Runnable (Action handler)
        {
            this.handler = handler;
        }

        public void Run ()
        {
            handler ();
        }
    }

    [Register ("java/lang/Thread", DoNotGenerateAcw = true)]
    public class Thread : Object, IRunnable
    {
        readonly System.Threading.Thread thread;
        readonly Action action;

        public Thread (Action action)
        {
            this.action = action;
            thread = new System.Threading.Thread (() => Run ()) { IsBackground = true };
        }

        public Thread (IRunnable runnable) : this (runnable.Run)
        {
        }

        public Thread () : this ((Action) null)
        {
        }

        public virtual void Run ()
        {
            action?.Invoke ();
        }

        public void Start ()
        {
            thread.Start ();
        }

        public void Join ()
        {
            thread.Join ();
        }

        public bool IsAlive {
            get { return thread.IsAlive; }
        }

        public static void Sleep (long millis)
        {
            System.Threading.Thread.Sleep ((int) millis);
        }
    }

    [Register ("java/lang/System", DoNotGenerateAcw = true)]
    public static class JavaSystem
    {
        public static long CurrentTimeMillis ()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
        }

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
            return GC.GetGCMemoryInfo ().TotalAvailableMemoryBytes;
        }

        public long TotalMemory ()
        {
            return GC.GetTotalMemory (false);
        }

        public long FreeMemory ()
        {
            return Math.Max (0, MaxMemory () - TotalMemory ());
        }

        public int AvailableProcessors ()
        {
            return Environment.ProcessorCount;
        }
    }
}
