using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Behaviors
{
    /// <summary>
    /// A tree view whose SelectedItems can hold several items: a click selects one item as a TreeView
    /// does (SelectedItems then holds just it); Ctrl+click adds the clicked item to SelectedItems, or
    /// takes it out, without changing the tree's own selected item. It keeps the scroll position on
    /// selection (TreeViewItemBehavior leaves it alone).
    /// </summary>
    public class MultiSelectTreeView : TreeView
    {
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        /// <summary>
        /// Selects this one item (through its IsSelected, which the item containers bind).
        /// </summary>
        public void SelectItem(ViewModels.ISelectable item)
        {
            if (item == null)
            {
                return;
            }

            if (item.IsSelected && this.SelectedItem == item)
            {
                this.ResetSelection(item);
                return;
            }

            item.IsSelected = true;
        }

        /// <summary>
        /// Deselects every selected item.
        /// </summary>
        public void ClearSelection()
        {
            foreach (var selectable in this.SelectedItems.OfType<ViewModels.ISelectable>().ToList())
            {
                selectable.IsSelected = false;
            }
            if (this.SelectedItem is ViewModels.ISelectable current)
            {
                current.IsSelected = false;
            }
            this.SelectedItems.Clear();
        }

        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);
            this.ResetSelection(e.NewValue);
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                var container = FindContainer(e.OriginalSource as DependencyObject);
                if (container != null)
                {
                    object item = container.DataContext;
                    if (!this.SelectedItems.Remove(item))
                    {
                        this.SelectedItems.Add(item);
                    }

                    container.Focus();
                    e.Handled = true;
                    return;
                }
            }

            base.OnPreviewMouseLeftButtonDown(e);
        }

        private void ResetSelection(object? selected)
        {
            this.SelectedItems.Clear();
            if (selected != null)
            {
                this.SelectedItems.Add(selected);
            }
        }

        private static TreeViewItem? FindContainer(DependencyObject? source)
        {
            while (source != null && source is not TreeViewItem)
            {
                source = source is Visual || source is System.Windows.Media.Media3D.Visual3D
                    ? VisualTreeHelper.GetParent(source)
                    : LogicalTreeHelper.GetParent(source);
            }

            return source as TreeViewItem;
        }
    }
}
