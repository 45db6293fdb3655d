/*
 * Provides base list adapters over ArrayAdapter. Subclasses name a row layout through
 * GetIdConvertView, and GetConvertView inflates a new row from it with the inflater taken from the
 * context in the constructor. The endless variant runs GetMoreData on a background thread and
 * keeps the result in a pending list. AddData later appends that list to the adapter and empties
 * it.
 */
using Android.Widget;
using Android.Views;
using Android.Content;

namespace Eldeto.Adapters
{
	//Baseclass for adapters
	public abstract class BaseAdapter<T> : ArrayAdapter<T>
	{
		protected Android.Views.LayoutInflater inflater;

		protected BaseAdapter (Context context) : base (context, 0)
		{
			inflater = (LayoutInflater)context.GetSystemService (Context.LayoutInflaterService);
		}

		/// <summary>
		/// The adapter works on the given list itself, so Add and Clear change it.
		/// </summary>
		protected BaseAdapter (Context context, System.Collections.Generic.IList<T> list) : base (context, 0, list)
		{
			inflater = (LayoutInflater)context.GetSystemService (Context.LayoutInflaterService);
		}
		
		protected abstract int GetIdConvertView();
		
		protected View GetConvertView ()
		{
			return inflater.Inflate (GetIdConvertView (), null);
		}
	}

	//Support for endless list
	public abstract class BaseEndlessAdapter<T> : BaseAdapter<T>
	{
		private System.Collections.Generic.List<T> dataToAdd;

		protected abstract System.Collections.Generic.List<T> GetMoreData ();

		public BaseEndlessAdapter (Context context) : base (context)
		{

		}

		public void AddMoreData (int idHandleUpdate)
		{
			new System.Threading.Thread (delegate() {
				dataToAdd = GetMoreData ();
				if (dataToAdd != null) {
					Android.OS.Message msg = new Android.OS.Message ();
					msg.Obj = this;
					msg.What = idHandleUpdate;
				}
			}).Start ();
		}

		public void AddData ()
		{
			// Needs a prior fetch to have left a list here; with dataToAdd still null the loop
			// throws.
			foreach (T elem in dataToAdd) {
				base.Add (elem);
			}
			dataToAdd = null;
		}
	}
}
