/*
 * Callback for an asynchronous request, which receives either the raw response text or one error
 * code.
 */
using DraneNiaNetwork;

namespace DraneNiaNetwork.Async
{
    public interface IGetAsyncResponseStatus
    {
        void ReceivedData(string jsonData);

        void Error(ServerErrors errorCode);
    }
}
