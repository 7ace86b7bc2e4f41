/*
 * Orders dataflow output summaries, either by the name of each summary's first file object or by
 * the metadata field named in MetadataName. IsSortingFileObjects picks the mode, and SortDirection
 * must be set before sorting. Descending order is produced by swapping the two arguments, not by
 * negating the result, so every rule below holds in both directions.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    public class CustomCellSummaryComparer : Comparer<DataflowOutputSummary>
    {
        public ListSortDirection SortDirection { get; set; }
        public string MetadataName { get; set; }
        public bool IsSortingFileObjects { get; set; }

        public override int Compare(DataflowOutputSummary x, DataflowOutputSummary y)
        {
            // With Descending, x and y are swapped; for example, names "a" and "b" then compare as
            // "b" against "a" and give a positive result.
            DataflowOutputSummary first, second = null;
            if (this.SortDirection == ListSortDirection.Descending)
            {
                first = y;
                second = x;
            }
            else
            {
                first = x;
                second = y;
            }

            if (this.IsSortingFileObjects)
            {
                // Only the first file object of each summary counts. A summary with no file
                // objects sorts before one that has any, and two empty summaries compare equal.
                var xItem = first.FileObjects.FirstOrDefault();
                var yItem = second.FileObjects.FirstOrDefault();

                if (xItem != null && yItem != null)
                {
                    return xItem.Name.CompareTo(yItem.Name);
                }
                else if (xItem == null && yItem != null)
                {
                    return -1;
                }
                else if (yItem == null && xItem != null)
                {
                    return 1;
                }

                return 0;
            }
            else
            {
                // A summary lacking the field sorts before one that has it; two lacking it, or
                // values that are not both IComparable, compare equal.
                if (x != null && y != null && !string.IsNullOrEmpty(this.MetadataName))
                {
                    // The field name is matched ignoring case, and the first matching item's value
                    // is the one used.
                    var xValue = first.MetaData.Where(m => m.DBFieldName.Equals(this.MetadataName, StringComparison.InvariantCultureIgnoreCase)).Select(m => m.Value).FirstOrDefault();
                    var yValue = second.MetaData.Where(m => m.DBFieldName.Equals(this.MetadataName, StringComparison.InvariantCultureIgnoreCase)).Select(m => m.Value).FirstOrDefault();
                    if (xValue is IComparable && yValue is IComparable)
                    {
                        return (xValue as IComparable).CompareTo(yValue);
                    }
                    else if (xValue == null && yValue != null)
                    {
                        return -1;
                    }
                    else if (yValue == null && xValue != null)
                    {
                        return 1;
                    }
                }

                return 0;
            }
        }
    }
}
