using PelneRex.Client.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// Provides methods to aid in both binding to and working with collection views.
    /// </summary>
    public static class CollectionViewHelper
    {
        /// <summary>
        /// Applies sorting to a collection view based on a single property.
        /// </summary>
        /// <param name="source">The collection (or appropriate item to be wrapped within a collection view).</param>
        /// <param name="propertyName">The property to sort on.</param>
        /// <param name="direction">The direction.</param>
        /// <exception cref="HelperPelneRexException">Failed to apply sorting to the source object provided.</exception>
        public static void ApplySorting(this object source, string propertyName, ListSortDirection direction)
        {
            try
            {
                // The single description is routed through the list overload, so any failure is
                // wrapped twice: the outer exception's inner exception is itself a
                // HelperPelneRexException.
                ApplySorting(source, new List<SortDescription> { new SortDescription(propertyName, direction) });
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToApplySortingToTheSourceObjectProvided(ex);
            }
        }

        /// <summary>
        /// Sorts a collection view on its items themselves, ascending.
        /// </summary>
        public static void ApplySorting(this object source)
        {
            ApplySorting(source, string.Empty, ListSortDirection.Ascending);
        }

        /// <summary>
        /// Applies sorting to a collection view.
        /// </summary>
        /// <param name="source">The collection (or appropriate item to be wrapped within a collection view).</param>
        /// <param name="sortDescriptions">List of sorting descriptions.</param>
        /// <exception cref="HelperPelneRexException">Failed to apply sorting to the source object provided.</exception>
        public static void ApplySorting(object source, List<SortDescription> sortDescriptions)
        {
            try
            {
                // GetDefaultView returns the same shared view for a given source, so sorting here
                // affects every control bound to that source without its own view.
                var sourceView = CollectionViewSource.GetDefaultView(source);

                // Views that cannot sort are left untouched without error, so the call silently
                // does nothing for them.
                if (sourceView != null && sourceView.CanSort)
                {
                    if (sourceView.SortDescriptions.Count > 0)
                    {
                        // Existing descriptions are cleared first so the new list replaces the
                        // sort rather than adding secondary keys to it.
                        sourceView.SortDescriptions.Clear();
                    }

                    // Order matters: the first description is the primary key and later ones break
                    // ties, e.g. Name then Date sorts by Date only within equal Names.
                    foreach (var desc in sortDescriptions)
                    {
                        sourceView.SortDescriptions.Add(desc);
                    }
                }
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToApplySortingToTheSourceObjectProvided(ex);
            }
        }

        /// <summary>
        /// Selects the specified item in the source object's current view.
        /// </summary>
        /// <param name="source">The collection (or appropriate item to be wrapped within a collection view).</param>
        /// <param name="item">The item to select.</param>
        /// <returns>If the item was successfully selected.</returns>
        /// <exception cref="HelperPelneRexException">Failed to select the item within the source object provided.</exception>
        public static bool SelectItem(this object source, object item)
        {
            try
            {
                var sourceView = CollectionViewSource.GetDefaultView(source);

                if (sourceView != null)
                {
                    // Returns false when the item is not in the view; the view's current position
                    // then lies outside the items, so nothing counts as selected.
                    return sourceView.MoveCurrentTo(item);
                }

                return false;
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToSelectTheItemWithinTheSourceObjectProvided(ex);
            }
        }

        /// <summary>
        /// Selects the first item within a collection view.
        /// </summary>
        /// <param name="source">The collection (or appropriate item to be wrapped within a collection view).</param>
        /// <returns>A boolean indicating whether the operation was successful.</returns>
        /// <exception cref="HelperPelneRexException">Failed to select the first item within the source object provided.</exception>
        public static bool SelectFirstItem(object source)
        {
            try
            {
                // A null source returns false here instead of reaching GetDefaultView, unlike the
                // other selection methods.
                if (source != null)
                {
                    var sourceView = CollectionViewSource.GetDefaultView(source);

                    if (sourceView != null)
                    {
                        // On an empty view this returns false.
                        return sourceView.MoveCurrentToFirst();
                    }

                    return false;
                }

                return false;
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToSelectTheFirstItemWithinTheSourceObjectProvided(ex);
            }
        }

        /// <summary>
        /// Selects the last item within a collection view.
        /// </summary>
        /// <param name="source">The collection (or appropriate item to be wrapped within a collection view).</param>
        /// <exception cref="HelperPelneRexException">Failed to select the last item within the source object provided.</exception>
        public static bool SelectLastItem(object source)
        {
            try
            {
                var sourceView = CollectionViewSource.GetDefaultView(source);

                if (sourceView != null)
                {
                    return sourceView.MoveCurrentToLast();
                }

                return false;
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToSelectTheLastItemWithinTheSourceObjectProvided(ex);
            }
        }

        /// <summary>
        /// Refreshes the default view. This should only be used when the underlying data bound collection changes.
        /// </summary>
        /// <param name="source">The collection (or appropriate item to be wrapped within a collection view).</param>
        /// <exception cref="HelperPelneRexException">Failed to apply sorting to the source object provided.</exception>
        public static void RefreshDefaultView(object source)
        {
            try
            {
                var sourceView = CollectionViewSource.GetDefaultView(source);

                if (sourceView != null)
                {
                    // Refresh re-evaluates sort, filter and grouping over the whole collection,
                    // which is why it is meant only for changes the view cannot observe itself.
                    sourceView.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Failures to refresh are reported with the sorting error.
                throw HelperPelneRexException.FailedToApplySortingToTheSourceObjectProvided(ex);
            }
        }

        /// <summary>
        /// Ensures that the item container bound to the provided collection is in the view.
        /// </summary>
        /// <param name="itemsControl">The items control bound to a collection.</param>
        public static void ScrollSelectedItemIntoView(this ListBox itemsControl)
        {
            // Scrolling is best effort; any exception is swallowed so a failed scroll never
            // interrupts the caller.
            try
            {
                if (itemsControl != null && itemsControl.ItemsSource != null)
                {
                    var sourceView = CollectionViewSource.GetDefaultView(itemsControl.ItemsSource);
                    // Uses the view's current item, so this relies on the list keeping selection
                    // in step with the current item; otherwise it can scroll to a different item.
                    var selectedItem = sourceView.CurrentItem;

                    if (selectedItem != null)
                    {
                        itemsControl.ScrollIntoView(selectedItem);
                    }
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }
    }
}
