/*
 * Turns either a collection of fulfillment metrics or a single metric into a display label for
 * binding. The two flags change how every label is built. Any other value, including null, yields
 * an empty string, and converting back throws.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    [ValueConversion(typeof(ObservableCollection<IFulfillmentMetric>), typeof(string))]
    public class SelectedFulfillmentMetricsConverter : IValueConverter
    {
        public bool UseUppercaseText { get; set; }

        public bool OnlyShowMetricName { get; set; }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string transformedString = string.Empty;
            var metricList = value as ObservableCollection<IFulfillmentMetric>;
            if (metricList != null)
            {
                // One item is labelled "flow name - metric name" when its parent flow has a
                // non-empty name and OnlyShowMetricName is false; otherwise it gets only the
                // metric name.
                if (metricList.Count == 1)
                {
                    if (!OnlyShowMetricName && metricList.First().ParentFlow != null && !string.IsNullOrEmpty(metricList.First().ParentFlow.Name))
                    {
                        transformedString = metricList.First().ParentFlow.Name + " - " + metricList.First().Name;
                    }
                    else
                    {
                        transformedString = metricList.First().Name;
                    }
                }
                else if (metricList.Count > 1)
                {
                    // Several items give a count, then the localized lowercase word: three metrics
                    // give "3 " followed by that word.
                    transformedString = $"{metricList.Count} {PelneRex.Client.Globalization.Shared.StatesLowerCase}";
                }
                else
                {
                    // An empty collection gives the localized default text instead of a count.
                    transformedString = PelneRex.Client.Globalization.Shared.DefaultStatesLowerCase;
                }
            }
            else
            {
                var metric = value as IFulfillmentMetric;
                if (metric != null)
                {
                    // For a single metric the channel label wins over the parent flow name: a
                    // label "A" and a name "B" give "A - B".
                    if (!OnlyShowMetricName && !string.IsNullOrEmpty(metric.Channel?.ChannelLabel))
                    {
                        transformedString = metric.Channel.ChannelLabel + " - " + metric.Name;
                    }
                    else if (!OnlyShowMetricName && !string.IsNullOrEmpty(metric.ParentFlow?.Name))
                    {
                        transformedString = metric.ParentFlow.Name + " - " + metric.Name;
                    }
                    else
                    {
                        transformedString = metric.Name;
                    }
                }
            }

            // This applies to every result, including the empty string, and ToUpper uses the
            // current culture's casing rules.
            if (UseUppercaseText)
            {
                transformedString = transformedString.ToUpper();
            }

            return transformedString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }

        #endregion
    }
}
