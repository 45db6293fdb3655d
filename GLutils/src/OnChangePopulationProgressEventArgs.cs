using System;

namespace GLutils
{
	/// <summary>
	/// Percentage of completed population
	/// </summary>
	public class OnChangePopulationProgressEventArgs : EventArgs
	{
		/// <summary>
		/// The value is a fraction from 0 to 1, not 0 to 100.
		/// </summary>
		public OnChangePopulationProgressEventArgs(double percentCompleted) {
			PercentCompleted = percentCompleted;
		}
		
		/// <summary>
		/// Percentage of completed population <see cref="System.Double"/>
		/// </summary>
		public double PercentCompleted{ get; protected set; }
	}
}
