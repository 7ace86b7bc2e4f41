/*
 * Adds three attached behaviors to list views. IsBroughtIntoViewWhenSelected subscribes one shared
 * static handler to SelectionChanged, and that handler scrolls the container of a single newly
 * selected item into view. AutoScrollToCurrentItem hooks CurrentChanged on the Items collection
 * view with a per-control lambda kept in a private attached property, so turning it off removes
 * the same delegate that turning it on added. ColumnCollectionSource, set on a GridView, replaces
 * its columns with the GridViewColumn elements of the given sequence.
 */
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.AttachedProperties
{
    public static class ListViewAssistant
    {

        #region IsBroughtIntoViewWhenSelected

        /// <summary>
        /// Gets a value indicating whether the ListViewItem
        /// should be brought into view when selected.
        /// </summary>
        public static bool GetIsBroughtIntoViewWhenSelected(
          DependencyObject dp)
        {
            return (bool)dp.GetValue(IsBroughtIntoViewWhenSelectedProperty);
        }

        /// <summary>
        /// Sets a value indicating whether the ListViewItem
        /// should be brought into view when selected.
        /// </summary>
        public static void SetIsBroughtIntoViewWhenSelected(
          DependencyObject dp, bool value)
        {
            dp.SetValue(IsBroughtIntoViewWhenSelectedProperty, value);
        }

        /// <summary>
        /// Identifies the IsBroughtIntoViewWhenSelected attached property.
        /// </summary>
        public static readonly DependencyProperty IsBroughtIntoViewWhenSelectedProperty =
            DependencyProperty.RegisterAttached(
            "IsBroughtIntoViewWhenSelected",
            typeof(bool),
            typeof(ListViewAssistant),
              new UIPropertyMetadata(false, OnIsBroughtIntoViewWhenSelectedChanged));

        /// <summary>
        /// Handles changes to the IsBroughtIntoViewWhenSelected property.
        /// </summary>
        private static void OnIsBroughtIntoViewWhenSelectedChanged(
          DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            if (depObj is not ListView listItem)
                return;

            if ((e.NewValue is bool) == false)
                return;

            // The change callback runs only when the value actually changes, so true and false
            // alternate here and setting true again never subscribes the handler twice.
            if ((bool)e.NewValue)
                listItem.SelectionChanged += item_SelectionChanged;
            else
                listItem.SelectionChanged -= item_SelectionChanged;
        }

        private static void item_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is routed, so selectors nested inside items also reach this
            // handler; comparing sender with OriginalSource drops those bubbled events.
            if (sender != e.OriginalSource)
                return;

            var item = e.OriginalSource as ListView;

            // Only a selection that adds exactly one item scrolls; adding two or more at once, or
            // a null item, does nothing.
            if (e.AddedItems != null && e.AddedItems.Count == 1 && e.AddedItems[0] != null && item != null)
            {
#pragma warning disable IDE0007 // Use implicit type
                // ContainerFromItem returns null when no container has been generated, for
                // instance for an item virtualized out of view, so the conditional call then skips
                // scrolling.
                ListViewItem itemContainer = (ListViewItem)item.ItemContainerGenerator.ContainerFromItem(e.AddedItems[0]);
#pragma warning restore IDE0007 // Use implicit type
                itemContainer?.BringIntoView();
            }
        }

        #endregion // IsBroughtIntoViewWhenSelected

        #region AutoScrollToCurrentItem
        public static bool GetAutoScrollToCurrentItem(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoScrollToCurrentItemProperty);
        }

        public static void SetAutoScrollToCurrentItem(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoScrollToCurrentItemProperty, value);
        }

        // Using a DependencyProperty as the backing store for AutoScrollToCurrentItem.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty AutoScrollToCurrentItemProperty =
            DependencyProperty.RegisterAttached("AutoScrollToCurrentItem", typeof(bool), typeof(ListViewAssistant), new UIPropertyMetadata(false, OnAutoScrollToCurrentItemChanged));

        // Holds the CurrentChanged handler created for each ListBox so the same instance can be removed later.
        private static readonly DependencyProperty AutoScrollHandlerProperty =
            DependencyProperty.RegisterAttached("AutoScrollHandler", typeof(EventHandler), typeof(ListViewAssistant), new PropertyMetadata(null));

        public static void OnAutoScrollToCurrentItemChanged(DependencyObject s, DependencyPropertyChangedEventArgs e)
        {
            // ListView derives from ListBox, so this cast covers both; any other element yields
            // null and the method does nothing.
            ListBox? listBox = s as ListBox;
            ItemCollection? collectionView = listBox?.Items;
            if (collectionView != null)
            {
                var autoScroll = (bool)e.NewValue;
                // The handler is created once per ListBox and stored, so -= removes the one added
                // before.
                EventHandler? eventHandler = (EventHandler?)listBox!.GetValue(AutoScrollHandlerProperty);
                // Reuses the stored handler if one exists; otherwise it creates a closure over
                // this control that reads the collection's current position when the event fires.
                eventHandler ??= (s1, e2) =>
                {
                    OnAutoScrollToCurrentItem(listBox!, ((dynamic)listBox!.Items).CurrentPosition);
                };

                // The handler is stored only when enabling; disabling without an earlier enable
                // builds a fresh closure, and removing it unsubscribes nothing.
                if (autoScroll)
                {
                    listBox.SetValue(AutoScrollHandlerProperty, eventHandler);
                    collectionView.CurrentChanged += eventHandler;
                }
                else
                {
                    collectionView.CurrentChanged -= eventHandler;
                }
            }
        }

        public static void OnAutoScrollToCurrentItem(ListBox listBox, int index)
        {
            if (listBox != null && listBox.Items != null)
            {
                // Positions outside the item range are ignored: with five items, index 2 scrolls
                // to Items[2], while -1 (no current item) or 5 does nothing.
                if (((dynamic)listBox.Items).Count > index && index >= 0)
                {
                    listBox.ScrollIntoView(((dynamic)listBox.Items)[index]);
                }
            }
        }
        #endregion //AutoScrollToCurrentItem

        #region Column Collection

        public static IEnumerable GetColumnCollectionSource(DependencyObject obj)
        {
            return (IEnumerable)obj.GetValue(ColumnCollectionSourceProperty);
        }

        public static void SetColumnCollectionSource(DependencyObject obj, IEnumerable value)
        {
            obj.SetValue(ColumnCollectionSourceProperty, value);
        }

        // Using a DependencyProperty as the backing store for ColumnCollectionSource.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ColumnCollectionSourceProperty =
            DependencyProperty.RegisterAttached("ColumnCollectionSource", typeof(IEnumerable), typeof(ListViewAssistant), new UIPropertyMetadata(null, ColumnCollectionSource_Changed));

        private static void ColumnCollectionSource_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // The property must be set on a GridView; any other target throws.
            if (obj is not GridView gridView)
                throw PelneRex.Client.Exceptions.ClientPelneRexException.ObjectOfTypeNeedsToBeGridviewToSupportColumncollection(obj.GetType());

            // Existing columns are cleared first, so a new source replaces them rather than
            // appending, and a null source leaves the view without columns.
            gridView.Columns.Clear();
            if (e.NewValue == null)
                return;

            var collection = (IEnumerable)e.NewValue;
            // Cast throws on the first element that is not a GridViewColumn, and the columns added
            // before it stay in place.
            foreach (var column in collection.Cast<GridViewColumn>())
            {
                gridView.Columns.Add(column);
            }
        }

        #endregion
    }
}
