/*
 * Exposes an updater's outcome as a settable result code property.
 */
namespace BraneTro
{
    public interface IUpdaterResult
    {
        UpdatersResult Code { get; set; }
    }
}
