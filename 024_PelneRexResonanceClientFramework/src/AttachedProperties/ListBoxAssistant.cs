using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.AttachedProperties
{
    /// <summary>
    /// Attached settings for ListBox styles plus two scrolling behaviors driven by selection or
    /// current item.
    /// </summary>
    public static class ListBoxAssistant
    {
        #region IsReadOnly
        /// <summary>
        /// Flag for styles only; selection is not blocked by code here.
        /// </summary>
        public static bool GetIsReadOnly(DependencyObject dp)
        {
            return (bool)dp.GetValue(IsReadOnlyProperty);
        }

        public static void SetIsReadOnly(DependencyObject dp, bool value)
        {
            dp.SetValue(IsReadOnlyProperty, value);
        }

        // Using a DependencyProperty as the backing store for IsReadOnly.This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.RegisterAttached("IsReadOnly", typeof(bool), typeof(ListBoxAssistant), new FrameworkPropertyMetadata(false));
        #endregion

        #region ColumnWidth
        /// <summary>
        /// The default width is 100 device-independent units, read by templates that lay items out
        /// in columns.
        /// </summary>
        public static double GetColumnWidth(DependencyObject dp)
        {
            return (double)dp.GetValue(ColumnWidthProperty);
        }

        public static void SetColumnWidth(DependencyObject dp, double value)
        {
            dp.SetValue(ColumnWidthProperty, value);
        }

        // Using a DependencyProperty as the backing store for ColumnWidth.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ColumnWidthProperty =
            DependencyProperty.RegisterAttached("ColumnWidth", typeof(double), typeof(ListBoxAssistant), new FrameworkPropertyMetadata(100.0));
        #endregion // ColumnWidth

        #region IsBroughtIntoViewWhenSelected

        /// <summary>
        /// Gets a value indicating whether the ListBoxItem
        /// should be brought into view when selected.
        /// </summary>
        public static bool GetIsBroughtIntoViewWhenSelected(
          DependencyObject dp)
        {
            return (bool)dp.GetValue(IsBroughtIntoViewWhenSelectedProperty);
        }

        /// <summary>
        /// Sets a value indicating whether the ListBoxItem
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
            typeof(ListBoxAssistant),
              new UIPropertyMetadata(false, OnIsBroughtIntoViewWhenSelectedChanged));

        /// <summary>
        /// Handles changes to the IsBroughtIntoViewWhenSelected property.
        /// </summary>
        private static void OnIsBroughtIntoViewWhenSelectedChanged(
          DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            ListBox? listItem = depObj as ListBox;
#pragma warning disable IDE0031 // Use null propagation
            if (listItem == null)
#pragma warning restore IDE0031 // Use null propagation
                return;

            // A cleared value arrives as a non-bool and is ignored, so the handler stays
            // subscribed until false is set.
            if ((e.NewValue is bool) == false)
                return;

            if ((bool)e.NewValue)
                listItem.SelectionChanged += item_SelectionChanged;
            else
                listItem.SelectionChanged -= item_SelectionChanged;
        }

        static void item_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles from nested selectors, such as a ComboBox inside an item,
            // which this check filters out.
            if (sender != e.OriginalSource)
                return;

            ListBox? item = e.OriginalSource as ListBox;

            // Scrolls only for a single added item; multi-select batches and deselection are
            // skipped.
            if (e.AddedItems != null && e.AddedItems.Count == 1 && e.AddedItems[0] != null)
            {
#pragma warning disable CS8600,CS8602
                // Returns null when the item has no generated container because it is virtualized
                // off-screen, so nothing scrolls in that case.
                ListBoxItem? itemContainer = (ListBoxItem)item?.ItemContainerGenerator.ContainerFromItem(e.AddedItems[0]);
#pragma warning restore CS8600,CS8602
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
            DependencyProperty.RegisterAttached("AutoScrollToCurrentItem", typeof(bool), typeof(ListBoxAssistant), new UIPropertyMetadata(false, OnAutoScrollToCurrentItemChanged));

        // Holds the CurrentChanged handler created for each ListBox so the same instance can be removed later.
        private static readonly DependencyProperty AutoScrollHandlerProperty =
            DependencyProperty.RegisterAttached("AutoScrollHandler", typeof(EventHandler), typeof(ListBoxAssistant), new PropertyMetadata(null));

        /// <summary>
        /// The handler is created once per ListBox and stored, so the -= branch removes the same
        /// instance that was added earlier.
        /// </summary>
        public static void OnAutoScrollToCurrentItemChanged(DependencyObject s, DependencyPropertyChangedEventArgs e)
        {
            if (s is ListBox listBox)
            {
                var collectionView = listBox.Items;
                if (collectionView != null)
                {
                    var autoScroll = (bool)e.NewValue;
                    EventHandler? eventHandler = (EventHandler?)listBox.GetValue(AutoScrollHandlerProperty);

                    eventHandler ??= (s1, e2) =>
                    {
                        // Reads CurrentPosition dynamically from the ItemCollection, which gives
                        // the current-item index of the view.
                        OnAutoScrollToCurrentItem(listBox, ((dynamic)listBox.Items).CurrentPosition);
                    };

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
        }

        public static void OnAutoScrollToCurrentItem(ListBox listBox, int index)
        {
            if (listBox?.Items != null)
            {
                // CurrentPosition is -1 before the first item or Count after the last, and both
                // are out of range here, so nothing scrolls; with 5 items only 0 to 4 scroll.
                if (((dynamic)listBox.Items).Count > index && index >= 0)
                {
                    // ScrollIntoView works on data items, so this also works for virtualized rows
                    // that have no container yet.
                    listBox.ScrollIntoView(((dynamic)listBox.Items)[index]);
                }
            }
        }
        #endregion //AutoScrollToCurrentItem

        #region ShowHoverEffect
        /// <summary>
        /// The default is true, so item templates show hover styling unless it is turned off.
        /// </summary>
        public static bool GetShowHoverEffect(DependencyObject obj)
        {
            return (bool)obj.GetValue(ShowHoverEffectProperty);
        }

        public static void SetShowHoverEffect(DependencyObject obj, bool value)
        {
            obj.SetValue(ShowHoverEffectProperty, value);
        }

        // Using a DependencyProperty as the backing store for ShowHoverEffect.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ShowHoverEffectProperty =
            DependencyProperty.RegisterAttached("ShowHoverEffect", typeof(bool), typeof(ListBoxAssistant), new UIPropertyMetadata(true));
        #endregion // ShowHoverEffect
    }
}
