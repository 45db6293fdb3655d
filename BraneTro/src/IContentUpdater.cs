/*
 * Contract for a synchronous content update that returns its outcome code.
 */
namespace BraneTro
{    
    public interface IContentUpdater
    {
        UpdatersResult Update();
    }
}
