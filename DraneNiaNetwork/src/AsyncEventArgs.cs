/*
 * Event arguments carrying one integer result code, which is fixed at construction because the
 * setter is private.
 */
using System;

namespace DraneNiaNetwork
{
    public class AsyncEventArgs : EventArgs
    {
        public AsyncEventArgs(int resultCode)
        {
            ResultCode = resultCode;
        }

        public int ResultCode { get; private set;}
    }
}
