/*
 * A RadListBox that re-raises WPF DragOver and Drop as its own bubbling routed events,
 * CustomDragOver and CustomDrop. The original DragEventArgs travels inside a
 * DragDropRoutedEventArgs, so ancestor elements can react to drags over the list without
 * subclassing it.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    public class RadDragDropListBox : RadListBox
    {
        /// <summary>
        /// This delegate defines the handler signature for both custom routed events.
        /// </summary>
        public delegate void DragDropRoutedEventHandler(object sender, DragDropRoutedEventArgs e);

        /// <summary>
        /// Bubble routing carries the event from the list box up through its ancestors, so an
        /// enclosing element can handle it.
        /// </summary>
        public static readonly RoutedEvent CustomDragOverEvent = EventManager.RegisterRoutedEvent("CustomDragOver", RoutingStrategy.Bubble, typeof(DragDropRoutedEventHandler), typeof(RadDragDropListBox));

        public static readonly RoutedEvent CustomDropEvent = EventManager.RegisterRoutedEvent("CustomDrop", RoutingStrategy.Bubble, typeof(DragDropRoutedEventHandler), typeof(RadDragDropListBox));

        /// <summary>
        /// The add and remove accessors go through AddHandler and RemoveHandler, so handlers
        /// attached in XAML or code join the routed event system.
        /// </summary>
        public event DragDropRoutedEventHandler CustomDragOver
        {
            add
            {
                AddHandler(CustomDragOverEvent, value);
            }
            remove
            {
                RemoveHandler(CustomDragOverEvent, value);
            }
        }

        public event DragDropRoutedEventHandler CustomDrop
        {
            add
            {
                AddHandler(CustomDropEvent, value);
            }
            remove
            {
                RemoveHandler(CustomDropEvent, value);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            // The base handling runs first, so custom handlers see the drag state after the list
            // box's own processing.
            base.OnDragOver(e);

            RaiseEvent(new DragDropRoutedEventArgs(CustomDragOverEvent, e));
        }

        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);

            RaiseEvent(new DragDropRoutedEventArgs(CustomDropEvent, e));
        }
    }

    /// <summary>
    /// The wrapper holds a reference to the original DragEventArgs. Handlers can read the dragged
    /// data and set Effects on the same object that the drag operation uses.
    /// </summary>
    public class DragDropRoutedEventArgs : RoutedEventArgs
    {
        public DragDropRoutedEventArgs(RoutedEvent routedEvent, DragEventArgs dragEventArgs) : base(routedEvent)
        {
            this.DragEventArgs = dragEventArgs;
        }

        public DragEventArgs DragEventArgs { get; set; }
    }
}
