/*
 * Builds display text for a list sync item: the current workflow status rendered by a shared
 * status-to-text converter, or "Not Available" when no status exists, followed by a failure
 * summary taken from recent results. When the bound value is not a ListSynchItem, the converter
 * parameter string is returned instead, or an empty string. Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Client.Pages
{
    [ValueConversion(typeof(ListSynchItem), typeof(string))]
    public class ListSyncItemToStatusTextConverter : IValueConverter
    {
        /// <summary>
        /// One static instance is shared by every instance of this converter, and its not-started
        /// text is assigned just before each use.
        /// </summary>
        private static readonly WorkflowStatusToTextConverter innerConverter = new WorkflowStatusToTextConverter();
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This fallback is returned only when the value is not a ListSynchItem; a null, empty
            // or non-string parameter leaves it empty.
            var state = string.Empty;

            if (parameter is string)
            {
                var parameterString = parameter as String;

                if (!string.IsNullOrEmpty(parameterString))
                {
                    state = parameterString;
                }
            }

            var p = value as ListSynchItem;
            if (p != null)
            {
                var itemStatus = "Not Available";
                if (p.CurrentStatus != null)
                {
                    innerConverter.NotStartedText = PelneRex.Client.Globalization.Shared.NotStarted;
                    itemStatus = (string)innerConverter.Convert(p.CurrentStatus.Status, typeof(String), null, CultureInfo.CurrentUICulture);
                }

                // Append the number of failures from the recent results to the current status.
                if (p.RecentResults != null
                    && p.RecentResults.Any())
                {
                    var failureCount = p.RecentResults.Count(result => result.Status == ListSynchExecutionStatus.Failed);
                    if (failureCount > 0)
                    {
                        // With 2 failed results out of 5 recent ones, the text gains " (2 failures
                        // in the past 5 executions)"; exactly one failure drops the plural "s".
                        itemStatus += $" ({failureCount} failure{(failureCount > 1 ? "s" : "")} in the past {p.RecentResults.Count} executions)";
                    }
                }

                return itemStatus;
            }
            else
            {
                return state;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Bindings cannot push text back into an item, so any attempt throws.
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
