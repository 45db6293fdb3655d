/*
 * Event data for mesh loading progress, given as a fraction of one.
 */
using System;

namespace GLutils
{
	class OnChangeMeshLoadingProgressEventArgs : EventArgs
	{
		public OnChangeMeshLoadingProgressEventArgs(double progress) {
			Progress = progress;
		}
		
		public double Progress { get; protected set; }
	}
}
