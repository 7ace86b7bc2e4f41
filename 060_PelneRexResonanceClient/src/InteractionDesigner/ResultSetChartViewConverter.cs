/*
 * Builds a ChartView from either a result set or a list of broadcast metric results, with one
 * chart point per row or per metric. Result-set points carry ChartItemTagDetails holding the row's
 * categories, with a name and total-count entry added at the front, and a channel execution ID
 * when the row supports dynamic content. Metric points carry the metric result itself as their
 * tag. Fill colors are taken from the standard palette in order and wrap around when it runs out.
 * The first point is marked selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.ClientFramework.Charting;
using System.Windows.Data;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    [ValueConversion(typeof(object), typeof(ChartView))]
    public class ResultSetChartViewConverter : IValueConverter
    {
        public Channels Channels { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var colors = UIHelper.StandardColors;
            // One index runs through the palette for the whole chart, so neighbouring points get
            // different colors until the palette wraps.
            int colorIndex = 0;

            var chartView = new ChartView();
            var resultSet = value as ResultSet;

            if (resultSet != null)
            {
                var rows = resultSet.Rows.OrderMainBeforeControl(r => r.Label, "_CTRL");
                foreach (var resultRow in rows)
                {
                    var details = new ChartItemTagDetails
                    {
                        ResultLabel = resultRow.Label,
                        ResultValue = resultRow.Value,
                        Categories = CategoryViewModel.ConvertToCategories(resultRow.RowInformation)
                    };

                    // Add row count.
                    var totalItem = new CategoryItemViewModel()
                    {
                        Label = PelneRex.Client.Globalization.Shared.TotalCount,
                        Value = $"{resultRow.Value:#,#0}"
                    };

                    var resultRowItem = new CategoryItemViewModel()
                    {
                        Label = PelneRex.Client.Globalization.Shared.Name,
                        Value = resultRow.Label
                    };

                    // The category whose name equals the row label, ignoring case, receives the
                    // Name and Total entries at its top. When no category matches, a new General
                    // category holding both is placed first.
                    var matchingCategoryItem = details.Categories.Where(viewModel => viewModel.Name.Equals(resultRow.Label, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (matchingCategoryItem != null)
                    {
                        // Both inserts go to index 0, so the later Name entry ends up above Total,
                        // giving the same order as the General branch below.
                        matchingCategoryItem.Items.Insert(0, totalItem);
                        matchingCategoryItem.Items.Insert(0, resultRowItem);
                    }
                    else
                    {
                        var newCategoryItem = new CategoryViewModel
                        {
                            Name = PelneRex.Client.Globalization.Shared.General
                        };
                        newCategoryItem.Items.Add(resultRowItem);
                        newCategoryItem.Items.Add(totalItem);
                        details.Categories.Insert(0, newCategoryItem);
                    }

                    // If dynamic content is not supported for the row, ChannelExecutionID stays
                    // null.
                    if (InteractionActivityHelper.IsDynamicContentSupported(resultSet, resultRow))
                    {
                        details.ChannelExecutionID = InteractionActivityHelper.GetChannelExecutionID(resultSet, resultRow);
                    }

                    // The post-increment uses the current color and then advances. With an 8-color
                    // palette, the ninth row uses color 0 again after the reset below.
                    chartView.ChartItems.Add(new ChartPoint(resultRow.Label, resultRow.Value)
                    {
                        FillColor = colors.ElementAt(colorIndex++).FillColor,
                        Tag = details
                    });

                    if (colorIndex >= colors.Count)
                    {
                        colorIndex = 0;
                    }
                }
            }
            else
            {
                // Reached only when the value is not a ResultSet; any other value that is also not
                // a metric list produces an empty chart.
                var metricResults = value as List<BroadcastMetricResult>;
                if (metricResults != null)
                {
                    // Only native channel metrics are charted, sorted by state name; each metric's
                    // Value is cast to double for the point.
                    var orderedMetricResults = metricResults.Where(metricResult => metricResult.IsNativeChannelMetric).OrderBy(metricResult => metricResult.StateName);

                    foreach (var metricResult in orderedMetricResults)
                    {
                        // The percent label is hidden for these points.
                        chartView.ChartItems.Add(new ChartPoint(metricResult.StateName, (double)metricResult.Value)
                        {
                            FillColor = colors.ElementAt(colorIndex++).FillColor,
                            Tag = metricResult,
                            IconSource = "/PelneRex.Client;component/images/node_64.png",
                            IsPercentVisible = false
                        });
                        if (colorIndex >= colors.Count)
                        {
                            colorIndex = 0;
                        }
                    }
                }
            }

            // Marks the first point as selected only when the chart has points; an empty chart is
            // returned with nothing selected.
            if (chartView.ChartItems != null && chartView.ChartItems.Count > 0)
            {
                chartView.ChartItems.First().IsSelected = true;
            }

            return chartView;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
