// Stand-in for Telerik's WPF controls: the list box drag-drop behaviour (reordering and moving items between list
// boxes over WPF's drag and drop), its drag and drop visuals, and the tree view's drag options.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.DragDrop.Behaviors
{
    using Telerik.Windows.Controls;

    public class DragDropState
    {
        public IEnumerable DraggedItems { get; set; }

        public IList SourceItemsSource { get; set; }

        public IList DestinationItemsSource { get; set; }

        public int InsertIndex { get; set; } = -1;

        public bool IsSameControl { get; set; }

        public DragDropEffects Effects { get; set; }
    }

    public class DragVisualProviderState
    {
        public IEnumerable DraggedItems { get; set; }

        public IEnumerable<DependencyObject> DraggedItemContainers { get; set; }

        public FrameworkElement Host { get; set; }
    }

    public interface IDragVisualProvider
    {
        FrameworkElement CreateDragVisual(DragVisualProviderState state);

        Point GetDragVisualOffset(DragVisualProviderState state);

        bool UseDefaultCursors { get; }
    }

    /// <summary>Moves the dragged items within a list box, or from one list box into another.</summary>
    public class ListBoxDragDropBehavior : DependencyObject
    {
        public bool AllowReorder { get; set; } = true;

        public virtual bool CanStartDrag(DragDropState state) => true;

        public virtual bool CanDrop(DragDropState state) =>
            state.DestinationItemsSource != null && (!state.IsSameControl || this.AllowReorder);

        public virtual void Drop(DragDropState state)
        {
            var items = state.DraggedItems.Cast<object>().ToList();
            int index = state.InsertIndex < 0 ? state.DestinationItemsSource.Count : state.InsertIndex;
            if (this.IsMovingItems(state) && state.IsSameControl)
            {
                index -= items.Count(item => state.DestinationItemsSource.IndexOf(item) >= 0 && state.DestinationItemsSource.IndexOf(item) < index);
                this.RemoveItems(state.DestinationItemsSource, items);
            }
            this.InsertItems(state.DestinationItemsSource, index, items);
        }

        public virtual void DragDropCompleted(DragDropState state)
        {
            if (this.IsMovingItems(state) && !state.IsSameControl && state.SourceItemsSource != null)
            {
                this.RemoveItems(state.SourceItemsSource, state.DraggedItems.Cast<object>().ToList());
            }
        }

        protected virtual bool IsMovingItems(DragDropState state) =>
            state.IsSameControl || state.Effects.HasFlag(DragDropEffects.Move);

        /// <summary>The items a copying drop inserts: a clone of each dragged item that can be cloned, else the item.</summary>
        protected virtual IEnumerable CopyDraggedItems(DragDropState state) =>
            state.DraggedItems.Cast<object>().Select(item => item is ICloneable cloneable ? cloneable.Clone() : item).ToList();

        protected virtual void InsertItems(IList destination, int index, IEnumerable items)
        {
            foreach (var item in items)
            {
                destination.Insert(Math.Min(index++, destination.Count), item);
            }
        }

        protected virtual void RemoveItems(IList source, IEnumerable items)
        {
            foreach (var item in items.Cast<object>().ToList())
            {
                source.Remove(item);
            }
        }
    }

    /// <summary>Attaches a ListBoxDragDropBehavior to a list box (telerik:ListBoxDragDrop.Behavior).</summary>
    public static class ListBoxDragDrop
    {
        private const string StateFormat = "Telerik.ListBoxDragDrop.State";

        public static readonly DependencyProperty BehaviorProperty = DependencyProperty.RegisterAttached(
            "Behavior", typeof(ListBoxDragDropBehavior), typeof(ListBoxDragDrop), new PropertyMetadata(null, OnBehaviorChanged));

        private static readonly DependencyProperty StartPointProperty = DependencyProperty.RegisterAttached(
            "StartPoint", typeof(Point?), typeof(ListBoxDragDrop), new PropertyMetadata(null));

        public static ListBoxDragDropBehavior GetBehavior(DependencyObject element) => (ListBoxDragDropBehavior)element.GetValue(BehaviorProperty);

        public static void SetBehavior(DependencyObject element, ListBoxDragDropBehavior value) => element.SetValue(BehaviorProperty, value);

        private static void OnBehaviorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ListBox listBox)
            {
                listBox.PreviewMouseLeftButtonDown -= OnMouseDown;
                listBox.PreviewMouseMove -= OnMouseMove;
                listBox.Drop -= OnDrop;
                listBox.DragOver -= OnDragOver;
                if (e.NewValue != null)
                {
                    listBox.AllowDrop = true;
                    listBox.PreviewMouseLeftButtonDown += OnMouseDown;
                    listBox.PreviewMouseMove += OnMouseMove;
                    listBox.Drop += OnDrop;
                    listBox.DragOver += OnDragOver;
                }
            }
        }

        private static void OnMouseDown(object sender, MouseButtonEventArgs e) =>
            ((ListBox)sender).SetValue(StartPointProperty, e.GetPosition((ListBox)sender));

        private static void OnMouseMove(object sender, MouseEventArgs e)
        {
            var listBox = (ListBox)sender;
            var start = (Point?)listBox.GetValue(StartPointProperty);
            if (start == null || e.LeftButton != MouseButtonState.Pressed || listBox.SelectedItems.Count == 0)
            {
                return;
            }
            var now = e.GetPosition(listBox);
            if (Math.Abs(now.X - start.Value.X) < SystemParameters.MinimumHorizontalDragDistance &&
                Math.Abs(now.Y - start.Value.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }
            listBox.SetValue(StartPointProperty, null);
            var state = new DragDropState
            {
                DraggedItems = listBox.SelectedItems.Cast<object>().ToList(),
                SourceItemsSource = listBox.ItemsSource as IList ?? listBox.Items
            };
            var behavior = GetBehavior(listBox);
            if (!behavior.CanStartDrag(state))
            {
                return;
            }
            var data = new DataObject(StateFormat, state);
            data.SetData(StateFormat + ".Source", listBox);
            // The drag runs on WPF's own DoDragDrop, which blocks until the drop ends, so
            // DragDropCompleted follows straight after it here and no drag visual is shown;
            // Telerik's behaviour runs on its DragDropManager instead.
            state.Effects = System.Windows.DragDrop.DoDragDrop(listBox, data, DragDropEffects.Move | DragDropEffects.Copy);
            behavior.DragDropCompleted(state);
        }

        private static DragDropState ReadState(ListBox target, System.Windows.DragEventArgs e)
        {
            if (!(e.Data.GetData(StateFormat) is DragDropState state))
            {
                return null;
            }
            state.IsSameControl = ReferenceEquals(e.Data.GetData(StateFormat + ".Source"), target);
            state.DestinationItemsSource = target.ItemsSource as IList ?? target.Items;
            var container = (e.OriginalSource as DependencyObject)?.ParentOfType<ListBoxItem>();
            state.InsertIndex = container == null ? state.DestinationItemsSource.Count : target.ItemContainerGenerator.IndexFromContainer(container);
            if (container != null && e.GetPosition(container).Y > container.ActualHeight / 2)
            {
                state.InsertIndex++;
            }
            return state;
        }

        private static void OnDragOver(object sender, System.Windows.DragEventArgs e)
        {
            var listBox = (ListBox)sender;
            var state = ReadState(listBox, e);
            e.Effects = state != null && GetBehavior(listBox).CanDrop(state) ? DragDropEffects.Move : DragDropEffects.None;
            e.Handled = true;
        }

        private static void OnDrop(object sender, System.Windows.DragEventArgs e)
        {
            var listBox = (ListBox)sender;
            var state = ReadState(listBox, e);
            if (state != null && GetBehavior(listBox).CanDrop(state))
            {
                GetBehavior(listBox).Drop(state);
                e.Effects = DragDropEffects.Move;
                e.Handled = true;
            }
        }
    }
}

namespace Telerik.Windows.Controls.DragDrop
{
    /// <summary>Places the drop cue of a list box before the item under the pointer.</summary>
    public class LinearDropVisualProvider
    {
        public virtual Point GetLocation(RadListBoxItem container, Panel panel) =>
            container.TransformToVisual(panel).Transform(new Point(0, 0));
    }
}

namespace Telerik.Windows.Controls
{
    public enum DropPosition
    {
        Before,
        Inside,
        After,
        None
    }
}

namespace Telerik.Windows.Controls.TreeView
{
    /// <summary>The drag visual of a tree view drag: what it says of the drop under the pointer.</summary>
    public class TreeViewDragVisual : ContentControl
    {
        public string DropActionText { get; set; }

        public DataTemplate DropTargetTemplate { get; set; }

        public bool IsDropPossible { get; set; }
    }

    /// <summary>The options of a tree view drag, stored in the payload under Key.</summary>
    public class TreeViewDragDropOptions
    {
        public const string Key = "TreeViewDragDropOptions";

        public RadTreeViewItem DragSourceItem { get; set; }

        public RadTreeViewItem DropTargetItem { get; set; }

        public DropPosition DropPosition { get; set; }

        public object DragVisual { get; set; }
    }
}
