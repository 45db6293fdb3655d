using System;

namespace DraneNiaNetwork
{
    public class OnChangeReadingProgressEventArgs : EventArgs
    {
        /// <summary>
        /// The part of the file read so far, a fraction from 0 to 1.
        /// </summary>
        public OnChangeReadingProgressEventArgs(double progress)
        {
            Progress = progress;
        }

        public double Progress { get; protected set; }
    }
}
