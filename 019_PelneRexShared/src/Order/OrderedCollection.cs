/*
 * Keeps each item's position in its Order property rather than in its list index, so moves only
 * renumber items and never reorder the list. Single-item promote and demote swap orders with the
 * nearest neighbour. Block moves shift the neighbouring item across the block through
 * MoveUsingOrder. The Can... checks refuse any move that would touch an item with IsFixedOrder,
 * and InsertUsingOrder makes room before adding.
 */
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Order
{
    /// <summary>
    /// Undo/redo-aware collection of ordered items. Positions are the items' Order values; an item
    /// with IsFixedOrder set is neither moved nor swapped with.
    /// </summary>
    public class OrderedCollection<T> : UndoRedoCollection<T>, IOrderedCollection<T> where T : IOrderedObject
    {
        public OrderedCollection() : base()
        {
        }

        public OrderedCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        /// <summary>
        /// An appended item takes the next order (orders start at 1, as the callers number them) unless it
        /// already carries one that no other item holds, as items loaded from storage do.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            // Only appends are renumbered, and Count is read before the add. For example, with
            // orders 1 to 3, an appended item with Order 0, or with Order 2, gets 4. An item
            // inserted mid-list keeps its order.
            if (item != null && index == Count && (item.Order <= 0 || this.Any(i => i != null && i.Order == item.Order)))
            {
                item.Order = Count + 1;
            }

            base.InsertItem(index, item);
        }

        public void PromoteObject(T item)
        {
            if (CanPromote(item))
            {
                // Swap exchanges only the two Order values; neither item changes its list index.
                Swap(item, PreviousSibling(item));
            }
        }

        /// <summary>
        /// Example: with first order 3 and two items, the item at order 2 goes to 4, and the items
        /// at 3 and 4 become 2 and 3.
        /// </summary>
        public void PromoteObjects(int firstOrderIndex, int numberOfItems)
        {
            if (!CanPromote(firstOrderIndex, numberOfItems))
            {
                return;
            }

            // The item just above the block moves below it.
            MoveUsingOrder(firstOrderIndex - 1, firstOrderIndex + numberOfItems - 1);
        }

        public void DemoteObject(T item)
        {
            if (CanDemote(item))
            {
                Swap(item, NextSibling(item));
            }
        }

        /// <summary>
        /// Example: with first order 3 and two items, the item at order 5 goes to 3, and the items
        /// at 3 and 4 become 4 and 5.
        /// </summary>
        public void DemoteObjects(int firstOrderIndex, int numberOfItems)
        {
            if (!CanDemote(firstOrderIndex, numberOfItems))
            {
                return;
            }

            // The item just below the block moves above it.
            MoveUsingOrder(firstOrderIndex + numberOfItems, firstOrderIndex);
        }

        public bool CanDemote(T item)
        {
            if (item == null || item.IsFixedOrder)
            {
                return false;
            }

            // NextSibling skips gaps in the numbering, so the neighbour need not sit at Order + 1.
            T next = NextSibling(item);
            return next != null && !next.IsFixedOrder;
        }

        public bool CanDemote(int firstOrderIndex, int numberOfItems)
        {
            // Every order of the block must hold a movable item, so a gap in the numbering inside
            // the block makes it unmovable.
            if (numberOfItems < 1 || !IsMovableBlock(firstOrderIndex, numberOfItems))
            {
                return false;
            }

            // The neighbour is looked up by exact order, so a gap just past the block counts as no
            // neighbour.
            T next = GetItemOnOrder(firstOrderIndex + numberOfItems);
            return next != null && !next.IsFixedOrder;
        }

        public bool CanPromote(T item)
        {
            if (item == null || item.IsFixedOrder)
            {
                return false;
            }

            T previous = PreviousSibling(item);
            return previous != null && !previous.IsFixedOrder;
        }

        public bool CanPromote(int firstOrderIndex, int numberOfItems)
        {
            if (numberOfItems < 1 || !IsMovableBlock(firstOrderIndex, numberOfItems))
            {
                return false;
            }

            T previous = GetItemOnOrder(firstOrderIndex - 1);
            return previous != null && !previous.IsFixedOrder;
        }

        public T GetItemOnOrder(int order)
        {
            return this.FirstOrDefault(i => i != null && i.Order == order);
        }

        /// <summary>
        /// Example: with orders 1 to 5, moving 2 to 4 turns 3 and 4 into 2 and 3; moving 4 to 2
        /// turns 2 and 3 into 3 and 4. IsFixedOrder is not checked here; callers check it through
        /// the Can... methods.
        /// </summary>
        public void MoveUsingOrder(int currentOrder, int newOrder)
        {
            T item = GetItemOnOrder(currentOrder);
            if (item == null || currentOrder == newOrder)
            {
                return;
            }

            // The items between the two positions close the gap, then the item takes its new place.
            foreach (T other in this.Where(i => i != null && !ReferenceEquals(i, item)).ToList())
            {
                if (newOrder > currentOrder && other.Order > currentOrder && other.Order <= newOrder)
                {
                    other.Order--;
                }
                else if (newOrder < currentOrder && other.Order >= newOrder && other.Order < currentOrder)
                {
                    other.Order++;
                }
            }

            item.Order = newOrder;
        }

        /// <summary>
        /// Items at orderIndex or later move up by one before the item is added. The item then
        /// holds an order no other item has, so InsertItem keeps it when the order is above zero.
        /// </summary>
        public void InsertUsingOrder(int orderIndex, T item)
        {
            // Items at or after the position move down one place to make room.
            foreach (T other in this.Where(i => i != null && i.Order >= orderIndex).ToList())
            {
                other.Order++;
            }

            item.Order = orderIndex;
            Add(item);
        }

        public T NextSibling(T item)
        {
            // Returns the nearest larger order, or default when the item is last.
            return this.Where(i => i != null && i.Order > item.Order).OrderBy(i => i.Order).FirstOrDefault();
        }

        public T PreviousSibling(T item)
        {
            return this.Where(i => i != null && i.Order < item.Order).OrderByDescending(i => i.Order).FirstOrDefault();
        }

        private bool IsMovableBlock(int firstOrderIndex, int numberOfItems)
        {
            for (int order = firstOrderIndex; order < firstOrderIndex + numberOfItems; order++)
            {
                T item = GetItemOnOrder(order);
                if (item == null || item.IsFixedOrder)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The orders are exchanged through a temporary, so the two items trade places.
        /// </summary>
        private static void Swap(T first, T second)
        {
            int order = first.Order;
            first.Order = second.Order;
            second.Order = order;
        }
    }
}
