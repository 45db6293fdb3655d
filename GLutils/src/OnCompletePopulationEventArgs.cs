using System;

using DraneNiaNetwork;

namespace GLutils
{
	/// <summary>
	/// Completion of the population
	/// </summary>
	public class OnCompletePopulationEventArgs : EventArgs
	{
		/// <summary>
		/// On success the error code is ServerErrors.NO_ERRORS; a failed download passes on the
		/// loader's code, and a pseudo-3D model missing face URLs uses Unknown.
		/// </summary>
		public OnCompletePopulationEventArgs(bool success,ServerErrors errorCode) {
			Success=success;
			ErrorCode=errorCode;
		}
		
		/// <summary>
		/// The success of population <see cref="System.Boolean"/>
		/// </summary>
		public bool Success{ get; protected set; }
		
		/// <summary>
		/// Download error code <see cref="DraneNiaNetwork.ServerErrors"/>
		/// </summary>
		public ServerErrors ErrorCode{ get; protected set; }
	}
}
