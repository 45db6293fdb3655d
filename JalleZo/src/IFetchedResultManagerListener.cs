using Vici.CoolStorage;
using System.Linq.Expressions;

namespace JalleZo
{
    /// <summary>
    /// Listener for fetch results manager
    /// </summary>
    public interface IFetchedResultManagerListener
    {
        /// <summary>
        /// Indexes refer to positions in the listened-to result list.
        /// </summary>
        void InsertObject(int index);
        void UpdateObject(int index);
        void RemoveObject(int index);
        ///<summary>
        /// Перемещение объекта в списке.
        ///</summary>
        /// <param name="fromIndex">Начальная позиция</param>
        /// <param name="toIndex">Новая позиция</param>
        void MoveObject(int fromIndex, int toIndex);
    }
}
