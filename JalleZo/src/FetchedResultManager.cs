using System;
using System.Threading;
using System.Collections.Generic;
using Vici.CoolStorage;

namespace JalleZo
{
	// This class will handle update the UI table when some Item is inserted, deleted, 
	// updated through the whole application. If someone adds a new slide, the corresponding
	// table will be update. The changes in the data will be reflect in the UI.
	public class FetchedResultManager<T> : IDisposable where T : CSObject<T, int>
	{
		public FetchedResultManager(IFetchedResultManagerListener listener)
		{
			oldIndices = new Dictionary<T, int>();
			locker = new ReaderWriterLock();
			Listener = listener;
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		~FetchedResultManager()
		{
			Dispose(false);
		}

		protected void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				// DeSetupManager takes the writer lock again, which the same thread may do while
				// already holding it.
				locker.AcquireWriterLock(Timeout.Infinite);

				DeSetupManager();
				
				if (disposing)
				{
					if (objectsList != null)
					{
						objectsList.Dispose();
						objectsList = null;
					}
					if (oldIndices != null)
					{
						oldIndices = null;
					}
					if (Listener != null)
					{
						Listener = null;
					}
				}

				isDisposed = true;
				locker.ReleaseWriterLock();
			}
		}

		public IFetchedResultManagerListener Listener
		{
			get;
			set;
		}
		
		public int NumberOfObjects
		{
			get
			{
				int numObjects = 0;
				locker.AcquireReaderLock(Timeout.Infinite);
				if (objectsList != null)
					numObjects = objectsList.Count;
				locker.ReleaseReaderLock();
				return numObjects;
			}
		}

		public bool IsSetUp { get { return isSetUp; } }

		public bool SetupManager(CSList<T> list)
		{
			try
			{
				locker.AcquireWriterLock(Timeout.Infinite);
				oldIndices.Clear();
			
				objectsList = list;
				// this force the list to be fetch
				int count = objectsList.Count;
		
				// Subscribes only once; a later call just swaps the list, so no handler runs
				// twice.
				if (!isSetUp)
				{
					SubscribeToEvents();

					isSetUp = true;
				}

				locker.ReleaseWriterLock();
			}
			catch
			{
				objectsList = null;
				UnsubscribeFromEvents();
				isSetUp = false;
				// The failure may come before the lock was taken.
				if (locker.IsWriterLockHeld)
				{
					locker.ReleaseWriterLock();
				}
				return false;
			}
			
			return true;
		}

		public void DeSetupManager()
		{
			locker.AcquireWriterLock(Timeout.Infinite);

			if (isSetUp)
			{
				oldIndices.Clear();

				objectsList = null;
				
				UnsubscribeFromEvents();

				isSetUp = false;
			}

			locker.ReleaseWriterLock();
		}

		public int GetIndexOfObject(T obj)
		{
			int index = -1;
			
			locker.AcquireReaderLock(Timeout.Infinite);
			
			if (isSetUp && obj != null)
			{	
				index = objectsList.IndexOf(obj);
			}
			
			locker.ReleaseReaderLock();

			return index;
		}

		public T GetObject(int index)
		{
			T obj = default(T);
			locker.AcquireReaderLock(Timeout.Infinite);
			
			// Without setup or out of range, this returns null rather than throwing.
			if (isSetUp && index >= 0 && index < objectsList.Count)
			{	
				obj = objectsList[index];
			}
			
			locker.ReleaseReaderLock();
			
			return obj;
		}
		
		private void SubscribeToEvents()
		{
			CSObject<T>.AnyObjectSaving += HandleBeforeSaving;
			CSObject<T>.AnyObjectSaved += HandleSaving;
			CSObject<T>.AnyObjectDeleted += HandleDeleting;
			CSObject<T>.AnyObjectDeleting += HandleBeforeDeleting;
		}
		
		private void UnsubscribeFromEvents()
		{
			CSObject<T>.AnyObjectSaving -= HandleBeforeSaving;
			CSObject<T>.AnyObjectSaved -= HandleSaving;
			CSObject<T>.AnyObjectDeleted -= HandleDeleting;
			CSObject<T>.AnyObjectDeleting -= HandleBeforeDeleting;
		}
		
		/// <summary>
		/// Takes the writer lock only while the index is read; HandleSaving takes it again. The
		/// index is read before the save can change the list.
		/// </summary>
		private void HandleBeforeSaving (T sender, ObjectWriteEventArgs e)
		{
			locker.AcquireWriterLock(Timeout.Infinite);
			if (isSetUp)
			{
				oldIndices[sender] = objectsList.IndexOf(sender);
			}
			locker.ReleaseWriterLock();
		}
		
		/// <summary>
		/// Compares the index from before the save with the one after Refresh. Example: 3 and 1
		/// gives MoveObject(3, 1), then UpdateObject(1); -1 and 2 gives InsertObject(2); 3 and -1
		/// gives RemoveObject(3).
		/// </summary>
		private void HandleSaving(T sender, EventArgs e)
		{
			locker.AcquireWriterLock(Timeout.Infinite);
			if (isSetUp)
			{
				objectsList.Refresh();

				int newIndex = objectsList.IndexOf(sender);
				int oldIndex = -1;
				if (oldIndices.ContainsKey(sender))
				{
					oldIndex = oldIndices[sender];
					oldIndices.Remove(sender);
				}
				
				// modified already exist object
				if (oldIndex != -1 && newIndex != -1 && Listener != null)
				{
					if (oldIndex != newIndex) 
					{
						// The move comes first so that the update targets the row at its new
						// position.
						Listener.MoveObject(oldIndex, newIndex);
					}
					Listener.UpdateObject(newIndex);
				}
				// removed an already existing object
				if (oldIndex != -1 && newIndex == -1 && Listener != null)
				{
					Listener.RemoveObject(oldIndex);
				}
				// added new object
				if (oldIndex == -1 && newIndex != -1 && Listener != null)
				{
					Listener.InsertObject(newIndex);
				}
			}
			if (locker.IsWriterLockHeld)
			{
				locker.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Takes the writer lock only while the index is read, the same way as for saving.
		/// </summary>
		private void HandleBeforeDeleting(T sender, ObjectDeleteEventArgs e)
		{
			locker.AcquireWriterLock(Timeout.Infinite);
			if (isSetUp)
			{
				oldIndices[sender] = objectsList.IndexOf(sender);
			}
			locker.ReleaseWriterLock();
		}
		
		private void HandleDeleting (T sender, EventArgs e)
		{
			locker.AcquireWriterLock(Timeout.Infinite);
			objectsList.Refresh();
			int oldIndex = -1;
			if (oldIndices.ContainsKey(sender))
			{
				oldIndex = oldIndices[sender];
				oldIndices.Remove(sender);
			}
			if (oldIndex != -1 && Listener != null)
			{
				Listener.RemoveObject(oldIndex);
			}
			
			locker.ReleaseWriterLock();
		}
		
		protected bool isDisposed;
		
		private bool isSetUp;
		CSList<T> objectsList;
		//Stores the previous index of the object in a fetched result set before the object will be modified.
		Dictionary<T, int> oldIndices;
		
		ReaderWriterLock locker;
	}
}
