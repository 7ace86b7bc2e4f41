/*
 * Fills a node's children from an observable list of fulfillment metrics, using a factory the
 * caller supplies, then patches them on every change to the list.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Resonance.Process.Interactions;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Keeps a tree node's children in step with a list of fulfillment metrics: one child a metric,
    /// in the list's order, added and removed as the list changes.
    /// </summary>
    internal static class FulfillmentTreeMirror
    {
        internal static void Mirror(
            ObservableCollection<TreeViewItemViewModel> children,
            ObservableCollection<IFulfillmentMetric> source,
            Func<IFulfillmentMetric, TreeViewItemViewModel> create)
        {
            // With no list there is nothing to build and no event to watch, so children is left
            // untouched.
            if (source == null)
            {
                return;
            }

            void Rebuild()
            {
                children.Clear();
                foreach (var metric in source)
                {
                    var child = create(metric);
                    // The factory may return null for a metric it does not show; such a metric
                    // gets no child.
                    if (child != null)
                    {
                        children.Add(child);
                    }
                }
            }

            Rebuild();
            // The handler keeps children, source and create referenced for as long as source holds
            // it; it is never detached here.
            source.CollectionChanged += (sender, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    // Added metrics are appended to the end of children, whatever NewStartingIndex
                    // says.
                    foreach (IFulfillmentMetric added in e.NewItems)
                    {
                        var child = create(added);
                        if (child != null)
                        {
                            children.Add(child);
                        }
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (IFulfillmentMetric removed in e.OldItems)
                    {
                        // Finds the node by reference to its inner metric or state. Only the first
                        // match is removed, and a metric that had no node is skipped.
                        var child = children.FirstOrDefault(node =>
                            (node is FulfillmentMetricViewModel metricNode && metricNode.InnerMetric == removed)
                            || (node is FulfillmentStateViewModel stateNode && stateNode.InnerState == removed));
                        if (child != null)
                        {
                            children.Remove(child);
                        }
                    }
                }
                else
                {
                    // Moves, replacements and resets rebuild every child through the factory.
                    Rebuild();
                }
            };
        }
    }
}
