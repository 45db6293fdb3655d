/*
 * Event data telling whether a mesh load finished without an exception.
 */
using System;

namespace GLutils
{
	class OnCompleteMeshLoadingEventArgs : EventArgs
	{
		public OnCompleteMeshLoadingEventArgs(bool success) {
			Success = success;
		}
		
		public bool Success { get; protected set; }
	}
}
