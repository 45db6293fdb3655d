// Stand-in for Android.OS's Looper, Handler and the UI thread's message queue. The UI thread is
// the thread that runs the main looper's loop (Android.App.Host does); other threads post to it.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    [Register ("android/os/Looper", DoNotGenerateAcw = true)]
    public sealed class Looper : Java.Lang.Object
    {
        sealed class Message
        {
            public long Due;
            public long Order;
            public Action Action;
        }

        static readonly Looper main = new Looper ();
        readonly object sync = new object ();
        readonly List<Message> queue = new List<Message> ();
        long order;
        bool quit;

        public static Looper MainLooper {
            get { return main; }
        }

        /// <summary>Every thread is served by the main looper here.</summary>
        public static Looper MyLooper ()
        {
            return main;
        }

        /// <summary>The thread running the loop; null until a loop runs.</summary>
        public Thread Thread { get; private set; }

        public bool IsCurrentThread {
            get { return Thread == null || Thread == System.Threading.Thread.CurrentThread; }
        }

        static long Now {
            get { return System.Environment.TickCount64; }
        }

        internal void Enqueue (Action action, long delayMillis)
        {
            lock (sync) {
                queue.Add (new Message { Due = Now + Math.Max (0, delayMillis), Order = order++, Action = action });
                Monitor.PulseAll (sync);
            }
        }

        Message Next (long waitMillis)
        {
            lock (sync) {
                long until = Now + waitMillis;
                while (true) {
                    Message first = null;
                    foreach (Message m in queue)
                        if (first == null || m.Due < first.Due || (m.Due == first.Due && m.Order < first.Order))
                            first = m;
                    long now = Now;
                    if (first != null && first.Due <= now) {
                        queue.Remove (first);
                        return first;
                    }
                    long wait = Math.Min (until - now, first == null ? long.MaxValue : first.Due - now);
                    if (wait <= 0 || quit)
                        return null;
                    Monitor.Wait (sync, (int) Math.Min (wait, int.MaxValue));
                }
            }
        }

        /// <summary>Runs the loop on the calling thread until Quit.</summary>
        public static void Loop ()
        {
            main.Thread = System.Threading.Thread.CurrentThread;
            while (!main.quit) {
                Message m = main.Next (int.MaxValue);
                if (m != null)
                    m.Action ();
            }
        }

        public void Quit ()
        {
            lock (sync) {
                quit = true;
                Monitor.PulseAll (sync);
            }
        }

        /// <summary>Milliseconds until the next message is due (0 if one is due now, -1 if none is queued).</summary>
        public long NextDueIn ()
        {
            lock (sync) {
                if (queue.Count == 0)
                    return -1;
                long due = long.MaxValue;
                foreach (Message m in queue)
                    due = Math.Min (due, m.Due);
                return Math.Max (0, due - Now);
            }
        }
    }

    [Register ("android/os/Handler", DoNotGenerateAcw = true)]
    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler () : this (Looper.MainLooper)
        {
        }

        public Handler (Looper looper)
        {
            // A null looper falls back to the main looper here, where Android's Handler throws.
            this.looper = looper ?? Looper.MainLooper;
        }

        public bool Post (Action action)
        {
            looper.Enqueue (action, 0);
            // Always true here, even after Quit, whereas Android returns false once the looper is
            // quitting.
            return true;
        }

        public bool PostDelayed (Action action, long delayMillis)
        {
            looper.Enqueue (action, delayMillis);
            return true;
        }
    }

    public static class SystemClock
    {
        public static long UptimeMillis ()
        {
            // TickCount64 keeps counting while the machine sleeps, unlike Android's uptimeMillis,
            // which stops in deep sleep.
            return System.Environment.TickCount64;
        }
    }
}
