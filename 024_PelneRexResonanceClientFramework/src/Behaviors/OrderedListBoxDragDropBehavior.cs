/*
 * Extends Telerik's ListBoxDragDropBehavior to announce reordering. After the base Drop has run, a
 * drop within the same control raises ReorderComplete. The event carries the first dragged item
 * that implements IOrderedObject. The other overrides defer unchanged to the base class, and
 * ReorderedEventArgs passes the moved item to subscribers.
 */
using PelneRex.Shared.Order;
using System.Windows.Controls;
using Telerik.Windows.DragDrop.Behaviors;

namespace PelneRex.Resonance.ClientFramework.Behaviors
{
    public class OrderedListBoxDragDropBehavior : ListBoxDragDropBehavior
    {
        public delegate void ReorderedEventHandler(object sender, ReorderedEventArgs e);
        public event ReorderedEventHandler? ReorderComplete;
        protected void RaiseReorderComplete(IOrderedObject movedObject)
        {
            // If there are no subscribers, raising the event does nothing.
            if (ReorderComplete != null)
            {
                ReorderComplete(this, new ReorderedEventArgs(movedObject));
            }
        }

        public override bool CanStartDrag(DragDropState state)
        {
            return base.CanStartDrag(state);
        }
        public override bool CanDrop(DragDropState state)
        {
            return base.CanDrop(state);
        }

        public override void DragDropCompleted(DragDropState state)
        {
            base.DragDropCompleted(state);
        }

        protected override bool IsMovingItems(DragDropState state)
        {
            return base.IsMovingItems(state);
        }
        public override void Drop(DragDropState state)
        {
            base.Drop(state);
            // Drops that come from another control raise nothing. If no dragged item implements
            // IOrderedObject, the event is not raised either.
            if (state.IsSameControl)
            {
                foreach (object obj in state.DraggedItems)
                {
                    if (obj is IOrderedObject orderedObj)
                    {
                        this.RaiseReorderComplete(orderedObj);
                        // Only one event is raised per drop, even when several ordered items were
                        // dragged together.
                        break;
                    }
                }
            }
        }
    }


    public class ReorderedEventArgs : System.EventArgs
    {
        /// <summary>
        /// The field is set once in the constructor and cannot be reassigned.
        /// </summary>
        public readonly IOrderedObject MovedObject;
        public ReorderedEventArgs(IOrderedObject movedObject)
        {
            this.MovedObject = movedObject;
        }
    }
}
