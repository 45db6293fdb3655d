/*
 * Ranks waiting downloads; the queue starts the highest value first, so High runs before Normal
 * and Normal before Low.
 */
namespace DraneNiaNetwork
{
    public enum DownloadPriority
    {
        Low, Normal, High
    }
}
