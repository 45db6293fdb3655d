using System;
using System.Threading;
using Android.OS;
using Android.Support.V4.App;

namespace Eldeto.Fragments
{
	/// <summary>
	/// Headless fragment kept across activity recreation: it runs the activity's background tasks
	/// one after another and hands each result to the listener. While the activity is being
	/// recreated the result waits until the new instance attaches its listener.
	/// </summary>
	public class ProcessFragment : Android.Support.V4.App.Fragment
	{
		public class ProcessEventArgs : EventArgs
		{
			public int ProcessID { get; private set; }
			public object param;

			public ProcessEventArgs (int processID, object param)
			{
				ProcessID = processID;
				this.param = param;
			}
		}

		readonly object taskLock = new object ();
		int tasksInWork;
		EventHandler<ProcessEventArgs> listener;
		ProcessEventArgs waitingResult;

		/// <summary>
		/// Returns the fragment registered under the tag, or adds a new retained one.
		/// </summary>
		public static ProcessFragment FindOrCreateRetainFragment (FragmentManager fm, string tag)
		{
			ProcessFragment fragment = (ProcessFragment)fm.FindFragmentByTag (tag);
			if (fragment == null) {
				fragment = new ProcessFragment ();
				fm.BeginTransaction ().Add (fragment, tag).CommitAllowingStateLoss ();
			}
			return fragment;
		}

		public ProcessFragment ()
		{
			RetainInstance = true;
		}

		public bool IsWorking {
			get { return tasksInWork > 0; }
		}

		public bool IsHaveListener {
			get { return listener != null; }
		}

		/// <summary>
		/// Attaches the listener; a result that finished without one is handed to it now.
		/// </summary>
		public void SetListener (EventHandler<ProcessEventArgs> newListener)
		{
			ProcessEventArgs result;
			lock (this) {
				listener = newListener;
				result = waitingResult;
				waitingResult = null;
			}
			if (result != null && newListener != null) {
				newListener (this, result);
			}
		}

		/// <summary>
		/// Drops the listener of a finishing activity, so results wait for the next one.
		/// </summary>
		public void SetWaitForNewListener ()
		{
			lock (this) {
				listener = null;
			}
		}

		/// <summary>
		/// Runs the task on a worker thread after the tasks given before it, then reports the
		/// process id and parameter to the listener.
		/// </summary>
		public void SetToControl (Action task, int processId, object param, EventHandler<ProcessEventArgs> newListener)
		{
			lock (this) {
				tasksInWork++;
				listener = newListener;
			}
			new Thread (delegate() {
				lock (taskLock) {
					task ();
					EventHandler<ProcessEventArgs> handler;
					ProcessEventArgs result = new ProcessEventArgs (processId, param);
					lock (this) {
						tasksInWork--;
						handler = listener;
						if (handler == null) {
							waitingResult = result;
						}
					}
					if (handler != null) {
						handler (this, result);
					}
				}
			}).Start ();
		}
	}
}
