// Stand-in for Android.OS.AsyncTask: the background half on a worker thread, the progress and
// result halves posted to the UI thread.
using System;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    [Register ("android/os/AsyncTask", DoNotGenerateAcw = true)]
    public abstract class AsyncTask : Java.Lang.Object
    {
        public enum Status
        {
            Pending,
            Running,
            Finished,
        }

        protected Status status = Status.Pending;
        int cancelled;

        public Status GetStatus ()
        {
            return status;
        }

        public bool IsCancelled {
            get { return cancelled != 0; }
        }

        /// <summary>
        /// mayInterruptIfRunning is ignored and the worker thread is never interrupted, whereas
        /// Android interrupts it when the argument is true.
        /// </summary>
        public bool Cancel (bool mayInterruptIfRunning)
        {
            if (status == Status.Finished)
                return false;
            Interlocked.Exchange (ref cancelled, 1);
            return true;
        }
    }

    [Register ("android/os/AsyncTask", DoNotGenerateAcw = true)]
    public abstract class AsyncTask<TParams, TProgress, TResult> : AsyncTask
    {
        protected abstract TResult RunInBackground (params TParams[] @params);

        protected virtual void OnPreExecute ()
        {
        }

        protected virtual void OnPostExecute (TResult result)
        {
        }

        protected virtual void OnProgressUpdate (params TProgress[] values)
        {
        }

        protected virtual void OnCancelled ()
        {
        }

        protected virtual void OnCancelled (TResult result)
        {
            OnCancelled ();
        }

        protected void PublishProgress (params TProgress[] values)
        {
            if (!IsCancelled)
                Looper.MainLooper.Enqueue (() => OnProgressUpdate (values), 0);
        }

        public AsyncTask<TParams, TProgress, TResult> Execute (params TParams[] @params)
        {
            if (status != Status.Pending)
                throw new Java.Lang.IllegalStateException ("Cannot execute task: the task has already been executed");
            status = Status.Running;
            OnPreExecute ();
            // Each task gets its own thread here, so several tasks run at the same time; Android's
            // execute runs tasks one after another on a shared background thread.
            var worker = new Thread (() => {
                TResult result = default (TResult);
                Exception error = null;
                try {
                    result = RunInBackground (@params);
                } catch (Exception e) {
                    error = e;
                }
                Looper.MainLooper.Enqueue (() => {
                    status = Status.Finished;
                    if (error != null)
                        throw new Java.Lang.RuntimeException ("An error occured while executing doInBackground(): " + error);
                    if (IsCancelled)
                        OnCancelled (result);
                    else
                        OnPostExecute (result);
                }, 0);
            }) { IsBackground = true, Name = GetType ().Name };
            worker.Start ();
            return this;
        }
    }
}
