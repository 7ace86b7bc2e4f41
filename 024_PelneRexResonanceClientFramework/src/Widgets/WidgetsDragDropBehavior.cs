/*
 * Reorders widgets in a list box by dragging one at a time. CanStartDrag admits only a single
 * IWidget that is not an AddNewWidget and is not held in edit mode. CanDrop picks the drop side
 * from WidgetDropVisualProvider.IsOverLeftHandSide and stores it in _lastDropPosition. Drop reads
 * that stored side, resets each widget's DragOverPosition highlight, moves or copies the item and
 * raises ReOrderComplete, so it relies on CanDrop having run during the same drag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.Windows.DragDrop.Behaviors;
using PelneRex.Shared.Personalization;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class WidgetsDragDropBehavior : ListBoxDragDropBehavior
    {
        /// <summary>
        /// Raised at the end of every drop while IsEnabled is true, with null event args, so
        /// subscribers learn only that the order changed.
        /// </summary>
        public event EventHandler ReOrderComplete;

        /// <summary>
        /// Written by CanDrop and read by Drop to decide whether to shift the insert index by one.
        /// </summary>
        private ItemDropPosition _lastDropPosition;
        /// <summary>
        /// A plain property, unlike AllowEditModeDrag, and checked by all three overrides.
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Defaults to false, so a widget that supports edit mode and is currently editing cannot
        /// be dragged unless this is set.
        /// </summary>
        public static readonly DependencyProperty AllowEditModeDragProperty = DependencyProperty.Register(
            nameof(AllowEditModeDrag),
            typeof(bool),
            typeof(WidgetsDragDropBehavior),
            new PropertyMetadata(false));

        public WidgetsDragDropBehavior()
        {
            IsEnabled = true;
        }

        public bool AllowEditModeDrag
        {
            get => (bool)GetValue(AllowEditModeDragProperty);
            set => SetValue(AllowEditModeDragProperty, value);
        }

        public override bool CanStartDrag(DragDropState state)
        {
            if (IsEnabled)
            {
                // Get list of items being dragged
                var allItems = state.DraggedItems as List<object>;
                // If DraggedItems is not a List<object>, the cast yields null and the count counts
                // as 0, so the drag is refused; multi-item drags are refused too.
                if ((allItems?.Count ?? 0) == 1)
                {
                    // Dragging a single item
                    var firstWidget = allItems.First() as IWidget;
                    if (firstWidget != null && !(firstWidget is AddNewWidget))
                    {
                        // Only the case where the widget supports edit mode, is in it, and the
                        // flag is off blocks the drag.
                        if (AllowEditModeDrag || 
                            !firstWidget.IsEditModeSupported ||
                            !firstWidget.IsInEditMode)
                        {
                            return base.CanStartDrag(state);
                        }
                    }
                }
            }

            return false;
        }

        public override bool CanDrop(DragDropState state)
        {
            if (IsEnabled)
            {
                // Any destination other than an ObservableCollection<IWidget> is refused.
                var destinationItems = state?.DestinationItemsSource as ObservableCollection<IWidget>;
                if (destinationItems != null && state.DraggedItems != null)
                {
                    var firstDraggedItem = state.DraggedItems
                        .Cast<IWidget>()
                        .ToList()
                        .FirstOrDefault();

                    // An index equal to Count, past the last item, fails this check and falls
                    // through to clearing the highlights.
                    if (firstDraggedItem != null &&
                        state.InsertIndex > -1 &&
                        state.InsertIndex < destinationItems.Count)
                    {
                        var destinationItem = destinationItems.ElementAt(state.InsertIndex);

                        // Hovering over the dragged widget itself is refused and leaves it
                        // unhighlighted.
                        if (firstDraggedItem == destinationItem)
                        {
                            _lastDropPosition = ItemDropPosition.Inside;
                            if (destinationItem != null)
                            {
                                destinationItem.DragOverPosition = ItemDropPosition.Inside;
                            }
                            return false;
                        }
                        
                        // Left half means Before; the right half means After, except on an
                        // AddNewWidget, where only the left half accepts a drop.
                        if (WidgetDropVisualProvider.IsOverLeftHandSide)
                        {
                            _lastDropPosition = ItemDropPosition.Before;
                        }
                        else if (destinationItem is not AddNewWidget)
                        {
                            _lastDropPosition = ItemDropPosition.After;
                        }
                        else
                        {
                            _lastDropPosition = ItemDropPosition.Inside;

                            return false;
                        }
                    
                        return base.CanDrop(state);
                    }

                    // Clear all states
                    foreach (var item in destinationItems)
                    {
                        item.DragOverPosition = ItemDropPosition.Inside;
                    }    
                }
            }

            return false;
        }

        public override void Drop(DragDropState state)
        {
            if (IsEnabled)
            {
                // Clear all states
                foreach (var item in state.DestinationItemsSource.Cast<IWidget>())
                {
                    item.DragOverPosition = ItemDropPosition.Inside;
                }

                var sourceItems = state.DraggedItems;
                var insertIndex = state.InsertIndex;
                if (state.IsSameControl)
                {
                    if (IsMovingItems(state))
                    {
                        if (insertIndex != -1)
                        {
                            // The index is reduced by the number of dragged items that sit before
                            // it, because they are removed first. For example, in [A,B,C,D],
                            // dragging A onto C gives index 2−1=1, and After makes it 2, which
                            // yields [B,C,A,D].
                            insertIndex -= state.DraggedItems.OfType<object>()
                                .Count(item => state.DestinationItemsSource.IndexOf(item) < insertIndex);
                        }

                        // The user drops the item after (in terms of index) the item being dragged.
                        if (_lastDropPosition == ItemDropPosition.After)
                        {
                            insertIndex++;
                        }
                        
                        // If the source and destination items sources are the same, we need to remove the dragged and then insert it.
                        RemoveItems(state.DestinationItemsSource, state.DraggedItems);
                    }
                    else
                    {
                        // Copying the item
                        sourceItems = CopyDraggedItems(state);
                    }
                }

                InsertItems(state.DestinationItemsSource, insertIndex, sourceItems);
                ReOrderComplete?.Invoke(this, null);
            }
        }
    }
}
