/*
 * Key/value table of integer stamps. GetValue reads a stamp and returns 0 when the key is missing.
 * SetValue updates the first row with that key or creates one.
 */
using System.Collections.Generic;
using Vici.CoolStorage;

namespace JalleZo
{
	[MapTo("Timestamp")]
	public class Timestamp : CSObject<Timestamp, int>
	{
		public string Key
		{
			get { return (string)GetField("Key"); }
			set { SetField("Key", value); }
		}

		public int Value
		{
			get { return (int)GetField("Value"); }
			set { SetField("Value", value); }
		}

		public static int GetValue(string key)
		{
			// Only the first row with this key is read; any later duplicates are ignored.
			CSList<Timestamp> result = Timestamp.List("Key = @k", "@k", key);
			if (result.Count != 0)
				return result[0].Value;
			return 0;
		}

		public static void SetValue(string key, int value)
		{
			Timestamp ts = null;

			// Updates the first existing row when there is one; otherwise creates a new row, so
			// the key then exists.
			CSList<Timestamp> result = Timestamp.List("Key = @k", "@k", key);
			if (result.Count != 0)
				ts = result[0];
			else
			{
				ts = New();
				ts.Key = key;
			}

			ts.Value = value;

			ts.Save();
		}
	}
}
