/*
 * Operations on a collection whose items carry an Order value: moving single items or runs of
 * items up or down, checking whether such a move is allowed, and inserting, moving, finding or
 * stepping between items by order.
 */
namespace PelneRex.Shared.Order
{
    public interface IOrderedCollection<T> where T:IOrderedObject
    {
        void PromoteObject(T item);
        void PromoteObjects(int firstOrderIndex, int numberOfItems);

        void DemoteObject(T item);
        void DemoteObjects(int firstOrderIndex, int numberOfItems);

        bool CanDemote(T item);
        bool CanDemote(int firstOrderIndex, int numberOfItems);

        bool CanPromote(T item);
        bool CanPromote(int firstOrderIndex, int numberOfItems);

        T GetItemOnOrder(int order);
        void MoveUsingOrder(int currentOrder, int newOrder);
        void InsertUsingOrder(int orderIndex, T item);

        T NextSibling(T item);
        T PreviousSibling(T item);
    }
}
