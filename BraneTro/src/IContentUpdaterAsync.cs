/*
 * Contract for starting a content update without returning a result.
 */
namespace BraneTro
{    
    public interface IContentUpdaterAsync
    {
        void UpdateAsync();
    }
}
