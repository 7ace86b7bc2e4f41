namespace PelneRex.Resonance.ClientFramework.Behaviors
{
    using PelneRex.Resonance.ClientFramework.Controls;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Exposes attached behaviors that can be bound to a TreeViewItem via
    /// implicit styles and bindings.
    /// </summary>
    public static class TreeViewItemBehavior
    {
        #region IsBroughtIntoViewWhenSelected

        /// <summary>
        /// Gets a value indicating whether the TreeViewItem should be
        /// brought into view when selected.
        /// </summary>
        public static bool GetIsBroughtIntoViewWhenSelected(
          TreeViewItem treeViewItem)
        {
            return (bool)treeViewItem.GetValue(IsBroughtIntoViewWhenSelectedProperty);
        }

        /// <summary>
        /// Sets a value indicating whether the TreeViewItem should be
        /// brought into view when selected.
        /// </summary>
        public static void SetIsBroughtIntoViewWhenSelected(
          TreeViewItem treeViewItem, bool value)
        {
            treeViewItem.SetValue(IsBroughtIntoViewWhenSelectedProperty, value);
        }

        /// <summary>
        /// Identifies the IsBroughtIntoViewWhenSelected attached property.
        /// </summary>
        public static readonly DependencyProperty IsBroughtIntoViewWhenSelectedProperty =
            DependencyProperty.RegisterAttached(
            "IsBroughtIntoViewWhenSelected",
            typeof(bool),
            typeof(TreeViewItemBehavior),
              new UIPropertyMetadata(false, OnIsBroughtIntoViewWhenSelectedChanged));

        /// <summary>
        /// Handles changes to the IsBroughtIntoViewWhenSelected property.
        /// </summary>
        private static void OnIsBroughtIntoViewWhenSelectedChanged(
          DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            // Attached through styles, so only TreeViewItem targets get the handler; any other
            // element ignores the setting.
            if (depObj is not TreeViewItem item)
                return;

            // The metadata type is bool, so this guard matters only for an unset or cleared value.
            if (e.NewValue is not bool)
                return;

            // Subscribing on true and unsubscribing on false keeps one handler per item, as long
            // as the value toggles rather than being set to true twice.
            if ((bool)e.NewValue)
                item.Selected += OnTreeViewItemSelected;
            else
                item.Selected -= OnTreeViewItemSelected;
        }

        /// <summary>
        /// Handle treeview item got selected
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Data.</param>
        private static void OnTreeViewItemSelected(object? sender, RoutedEventArgs e)
        {
            // Selected is a routed event that bubbles through every ancestor TreeViewItem, so
            // without this check each parent would also scroll to itself.
            if (sender != e.OriginalSource)
                return;

            // Only react to the Selected event raised by the TreeViewItem
            // whose IsSelected property was modified.  Ignore all ancestors
            // who are merely reporting that a descendant's Selected fired.
            if (e.OriginalSource is TreeViewItem item)
            {
                // A TreeViewItem's visual parent may be another item, so the walk climbs until it
                // reaches the owning TreeView.
                var treeview = GetParentTreeView(item);
                if (treeview is MultiSelectTreeView)
                {
                    // Multi-select treeview need to remain current scroll position
                    // for more reliable multi-select.
                    return;
                }

                // Scrolls the nearest ScrollViewer so the item header becomes visible.
                item.BringIntoView();
            }
        }

        #endregion // IsBroughtIntoViewWhenSelected

        #region IsAlwaysBroughtIntoViewWhenSelected

        /// <summary>
        /// Gets a value indicating whether the TreeViewItem should be
        /// brought into view when selected.
        /// </summary>
        public static bool GetIsAlwaysBroughtIntoViewWhenSelected(
          TreeViewItem treeViewItem)
        {
            return (bool)treeViewItem.GetValue(IsAlwaysBroughtIntoViewWhenSelectedProperty);
        }

        /// <summary>
        /// Sets a value indicating whether the TreeViewItem should be
        /// brought into view when selected.
        /// </summary>
        public static void SetIsAlwaysBroughtIntoViewWhenSelected(
          TreeViewItem treeViewItem, bool value)
        {
            treeViewItem.SetValue(IsAlwaysBroughtIntoViewWhenSelectedProperty, value);
        }

        /// <summary>
        /// Identifies the IsAlwaysBroughtIntoViewWhenSelected attached property.
        /// </summary>
        public static readonly DependencyProperty IsAlwaysBroughtIntoViewWhenSelectedProperty =
            DependencyProperty.RegisterAttached(
            "IsAlwaysBroughtIntoViewWhenSelected",
            typeof(bool),
            typeof(TreeViewItemBehavior),
              new UIPropertyMetadata(false, OnIsAlwaysBroughtIntoViewWhenSelectedChanged));

        /// <summary>
        /// Handles changes to the IsAlwaysBroughtIntoViewWhenSelected property.
        /// </summary>
        private static void OnIsAlwaysBroughtIntoViewWhenSelectedChanged(
          DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            if (depObj is not TreeViewItem item)
                return;

            if (e.NewValue is not bool)
                return;

            if ((bool)e.NewValue)
                item.Selected += OnAlwaysTreeViewItemSelected;
            else
                item.Selected -= OnAlwaysTreeViewItemSelected;
        }

        /// <summary>
        /// Handle treeview item got selected
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Data.</param>
        private static void OnAlwaysTreeViewItemSelected(object? sender, RoutedEventArgs e)
        {
            // Unlike the other variant, this does not compare sender with OriginalSource, so each
            // ancestor that carries the property also handles the bubbled event; it still scrolls
            // the item that was actually selected.
            if (e.OriginalSource is TreeViewItem item)
            {
                var treeview = GetParentTreeView(item);
                if (treeview is MultiSelectTreeView)
                {
                    // Multi-select treeview need to remain current scroll position
                    // for more reliable multi-select.
                    return;
                }

                // With several subscribed ancestors this may run more than once for one selection,
                // each time on the same original item.
                item.BringIntoView();
            }
        }

        /// <summary>
        /// Walk the visual tree to find the parent TreeView for the item.
        /// </summary>
        /// <param name="item">Dependancy object to get the parent for.</param>
        /// <returns>The parent treeview.</returns>
        private static TreeView? GetParentTreeView(DependencyObject item)
        {
            // Returns null when the item is not yet in a visual tree or has no TreeView above it;
            // the caller then treats it as a plain tree.
            while (item != null)
            {
                if (item is TreeView)
                {
                    break;
                }

                // Only the visual tree is walked, not the logical tree, so this must run after the
                // item is rendered.
                item = VisualTreeHelper.GetParent(item);
            }

            return item as TreeView;
        }

        #endregion // IsAlwaysBroughtIntoViewWhenSelected

        #region IsSelectionRectangleVisible

        /// <summary>
        /// Gets a value indicating whether the TreeViewItem should draw the selection border.
        /// </summary>
        public static bool GetIsSelectionRectangleVisible(
          TreeViewItem treeViewItem)
        {
            return (bool)treeViewItem.GetValue(IsSelectionRectangleVisibleProperty);
        }

        /// <summary>
        /// Sets a value indicating whether the TreeViewItem should draw the selection border.
        /// </summary>
        public static void SetIsSelectionRectangleVisible(
          TreeViewItem treeViewItem, bool value)
        {
            treeViewItem.SetValue(IsSelectionRectangleVisibleProperty, value);
        }

        /// <summary>
        /// Identifies the IsSelectionRectangleVisible attached property.
        /// </summary>
        public static readonly DependencyProperty IsSelectionRectangleVisibleProperty =
            DependencyProperty.RegisterAttached(
            "IsSelectionRectangleVisible",
            typeof(bool),
            typeof(TreeViewItemBehavior),
              new UIPropertyMetadata(true));

        #endregion // IsSelectionRectangleVisible
    }
}
