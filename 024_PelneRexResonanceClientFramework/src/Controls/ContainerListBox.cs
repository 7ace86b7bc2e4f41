using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// List box of ContainerListBoxItems. With IsDragReorderEnabled the selected items can be dragged to another
    /// place in the list: ReorderRequested is raised first, and unless a handler marks it handled the items are
    /// moved in the ItemsSource list. A plain press on an item of a multi-selection keeps the selection (the item
    /// records the press in SuppressedClickTarget); if no drag follows, the release selects that item alone.
    /// </summary>
    public class ContainerListBox : ListBox
    {
        private const string ReorderDataFormat = "PelneRex.ContainerListBox.Reorder";

        public static readonly DependencyProperty IsDragReorderEnabledProperty = DependencyProperty.Register("IsDragReorderEnabled", typeof(bool), typeof(ContainerListBox), new PropertyMetadata(false));

        private Point? _dragStartPoint;

        public event EventHandler<ContainerListBoxReorderEventArgs>? ReorderRequested;

        public bool IsDragReorderEnabled
        {
            get
            {
                return (bool)GetValue(IsDragReorderEnabledProperty);
            }
            set
            {
                SetValue(IsDragReorderEnabledProperty, value);
            }
        }

        /// <summary>
        /// True when there is more than one item and the items can be moved: the list has no ItemsSource, or its
        /// ItemsSource is a list that can be changed.
        /// </summary>
        public bool CanReorderItems
        {
            get
            {
                return this.Items.Count > 1 && (this.ItemsSource == null || this.ItemsSource is IList { IsReadOnly: false, IsFixedSize: false });
            }
        }

        /// <summary>
        /// The item that was pressed within a multi-selection, while it is not yet known whether a drag follows.
        /// </summary>
        public object? SuppressedClickTarget { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ContainerListBoxItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ContainerListBoxItem;
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            this._dragStartPoint = e.GetPosition(this);
            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            try
            {
                this._dragStartPoint = null;
                object? target = this.SuppressedClickTarget;
                this.SuppressedClickTarget = null;
                if (target != null && this.Items.Contains(target))
                {
                    // No drag followed the press: the click selects the pressed item alone.
                    this.SelectedItem = target;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            base.OnPreviewMouseLeftButtonUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            try
            {
                if (this._dragStartPoint == null || e.LeftButton != MouseButtonState.Pressed || !this.IsDragReorderEnabled || !this.CanReorderItems || this.SelectedItems.Count == 0)
                {
                    return;
                }
                Vector moved = e.GetPosition(this) - this._dragStartPoint.Value;
                if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                {
                    return;
                }
                this._dragStartPoint = null;
                this.SuppressedClickTarget = null;
                // The selected items move in their list order, whatever order they were selected in.
                List<object> items = this.SelectedItems.Cast<object>().OrderBy(item => this.Items.IndexOf(item)).ToList();
                DragDrop.DoDragDrop(this, new DataObject(ReorderDataFormat, new ReorderPayload(this, items)), DragDropEffects.Move);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            if (this.GetOwnPayload(e) != null)
            {
                e.Effects = DragDropEffects.Move;
                e.Handled = true;
                return;
            }
            base.OnDragOver(e);
        }

        protected override void OnDrop(DragEventArgs e)
        {
            ReorderPayload? payload = this.GetOwnPayload(e);
            if (payload == null)
            {
                base.OnDrop(e);
                return;
            }
            try
            {
                e.Handled = true;
                int insertIndex = this.GetInsertIndex(e);
                var args = new ContainerListBoxReorderEventArgs(payload.Items, insertIndex);
                this.ReorderRequested?.Invoke(this, args);
                if (!args.Handled)
                {
                    this.MoveItems(payload.Items, insertIndex);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The index, in the list before the move, in front of which the dragged items go: an item's lower half
        /// puts them after it; a drop below all items puts them at the end.
        /// </summary>
        private int GetInsertIndex(DragEventArgs e)
        {
            if (this.ContainerFromElement(e.OriginalSource as DependencyObject) is ListBoxItem container)
            {
                int index = this.ItemContainerGenerator.IndexFromContainer(container);
                if (index >= 0)
                {
                    return e.GetPosition(container).Y > container.ActualHeight / 2 ? index + 1 : index;
                }
            }
            return this.Items.Count;
        }

        private void MoveItems(IReadOnlyList<object> items, int insertIndex)
        {
            IList list = this.ItemsSource as IList ?? this.Items;
            // Items in front of the insert point that move shift it left by one each.
            int target = insertIndex - items.Count(item => list.IndexOf(item) >= 0 && list.IndexOf(item) < insertIndex);
            foreach (object item in items)
            {
                list.Remove(item);
            }
            target = Math.Max(0, Math.Min(target, list.Count));
            for (int i = 0; i < items.Count; i++)
            {
                list.Insert(target + i, items[i]);
            }
            if (this.SelectionMode == SelectionMode.Single)
            {
                this.SelectedItem = items[0];
                return;
            }
            this.SelectedItems.Clear();
            foreach (object item in items)
            {
                this.SelectedItems.Add(item);
            }
        }

        private ReorderPayload? GetOwnPayload(DragEventArgs e)
        {
            return e.Data.GetDataPresent(ReorderDataFormat) && e.Data.GetData(ReorderDataFormat) is ReorderPayload payload && payload.Source == this ? payload : null;
        }

        private sealed class ReorderPayload
        {
            public ReorderPayload(ContainerListBox source, IReadOnlyList<object> items)
            {
                this.Source = source;
                this.Items = items;
            }

            public ContainerListBox Source { get; }

            public IReadOnlyList<object> Items { get; }
        }
    }
}
