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
            public Handler Owner;
            public object Token;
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

        internal void Enqueue (Action action, long delayMillis, Handler owner, object token)
        {
            lock (sync) {
                queue.Add (new Message { Due = Now + Math.Max (0, delayMillis), Order = order++, Action = action, Owner = owner, Token = token });
                Monitor.PulseAll (sync);
            }
        }

        internal void Remove (Handler owner, Action action, object token)
        {
            lock (sync)
                queue.RemoveAll (m => m.Owner == owner && (action == null || m.Action == action) && (token == null || Equals (m.Token, token)));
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

        /// <summary>Runs the messages due now on the calling thread, which becomes the UI thread; false if none ran.</summary>
        public bool RunPending ()
        {
            Thread = System.Threading.Thread.CurrentThread;
            bool any = false;
            Message m;
            while ((m = Next (0)) != null) {
                m.Action ();
                any = true;
            }
            return any;
        }

        /// <summary>Runs messages on the calling thread for up to the given time.</summary>
        public void RunFor (TimeSpan time)
        {
            Thread = System.Threading.Thread.CurrentThread;
            long until = Now + (long) time.TotalMilliseconds;
            while (!quit) {
                long left = until - Now;
                if (left <= 0)
                    return;
                Message m = Next (left);
                if (m != null)
                    m.Action ();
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
            this.looper = looper ?? Looper.MainLooper;
        }

        public Looper Looper {
            get { return looper; }
        }

        public bool Post (Action action)
        {
            looper.Enqueue (action, 0, this, null);
            return true;
        }

        public bool Post (Java.Lang.IRunnable r)
        {
            looper.Enqueue (r.Run, 0, this, r);
            return true;
        }

        public bool PostDelayed (Action action, long delayMillis)
        {
            looper.Enqueue (action, delayMillis, this, null);
            return true;
        }

        public bool PostDelayed (Java.Lang.IRunnable r, long delayMillis)
        {
            looper.Enqueue (r.Run, delayMillis, this, r);
            return true;
        }

        public void RemoveCallbacks (Action action)
        {
            looper.Remove (this, action, null);
        }

        public void RemoveCallbacks (Java.Lang.IRunnable r)
        {
            looper.Remove (this, null, r);
        }

        public void RemoveCallbacksAndMessages (Java.Lang.Object token)
        {
            looper.Remove (this, null, token);
        }
    }

    public static class SystemClock
    {
        public static long UptimeMillis ()
        {
            return System.Environment.TickCount64;
        }

        public static long ElapsedRealtime ()
        {
            return System.Environment.TickCount64;
        }

        public static void Sleep (long ms)
        {
            System.Threading.Thread.Sleep ((int) ms);
        }
    }
}
