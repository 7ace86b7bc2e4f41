/*
 * Turns an AudienceResults object into a bar-chart series of label view models and an axis maximum
 * for the control's template to bind to. The only trigger is setting AudienceResults. The static
 * change callback forwards to the instance method, which rebuilds AudienceResultsChartSeries and
 * MaxOutputCount from the OutputCounts rows. Both outputs are written with SetCurrentValue, so
 * bindings placed on them stay in place. BarWidth and PaletteName are plain styling values, with
 * defaults of 30 and "Rainbow".
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class AudienceResultsChart : ListBox
    {
        static AudienceResultsChart()
        {
            AudienceResultsProperty = DependencyProperty.Register(
                "AudienceResults",
                typeof(AudienceResults),
                typeof(AudienceResultsChart),
                new PropertyMetadata(null, OnAudienceResultsChanged));
            AudienceResultsChartSeriesProperty = DependencyProperty.Register(
                "AudienceResultsChartSeries",
                typeof(OrderedCollection<TelerikChartLabelViewModel>),
                typeof(AudienceResultsChart),
                new PropertyMetadata(null));
            BarWidthProperty = DependencyProperty.Register(
                "BarWidth",
                typeof(double),
                typeof(AudienceResultsChart),
                new PropertyMetadata(30.0));
            PaletteNameProperty = DependencyProperty.Register(
                "PaletteName",
                typeof(string),
                typeof(AudienceResultsChart),
                new PropertyMetadata("Rainbow"));
            // Defaults to 2. The change handler uses the same value when there are no rows or no
            // positive counts, so an unset chart and an empty chart get the same axis.
            MaxOutputCountProperty = DependencyProperty.Register(
                "MaxOutputCount",
                typeof(long),
                typeof(AudienceResultsChart),
                new PropertyMetadata((long)2));
            // Points the control at a default style keyed by its own type, so its template comes
            // from the theme instead of the plain ListBox style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AudienceResultsChart), new FrameworkPropertyMetadata(typeof(AudienceResultsChart)));
        }

        public static readonly DependencyProperty PaletteNameProperty;
        public string PaletteName
        {
            get { return (string)GetValue(PaletteNameProperty); }
            set { SetValue(PaletteNameProperty, value); }
        }

        public static readonly DependencyProperty AudienceResultsProperty;
        public AudienceResults AudienceResults
        {
            get { return (AudienceResults)GetValue(AudienceResultsProperty); }
            set { SetValue(AudienceResultsProperty, value); }
        }

        public static readonly DependencyProperty AudienceResultsChartSeriesProperty;
        public OrderedCollection<TelerikChartLabelViewModel> AudienceResultsChartSeries
        {
            get { return (OrderedCollection<TelerikChartLabelViewModel>)GetValue(AudienceResultsChartSeriesProperty); }
            set { SetValue(AudienceResultsChartSeriesProperty, value); }
        }

        public static readonly DependencyProperty BarWidthProperty;
        public double BarWidth
        {
            get { return (double)GetValue(BarWidthProperty); }
            set { SetValue(BarWidthProperty, value); }
        }

        public static readonly DependencyProperty MaxOutputCountProperty;
        public long MaxOutputCount
        {
            get { return (long)GetValue(MaxOutputCountProperty); }
            set { SetValue(MaxOutputCountProperty, value); }
        }

        private static void OnAudienceResultsChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            // Exceptions from rebuilding the series go to the app's UI exception handler instead
            // of escaping from the property system's change notification.
            try
            {
                (sender as AudienceResultsChart)?.OnAudienceResultsChanged();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void OnAudienceResultsChanged()
        {
            // A null AudienceResults, a null OutputCounts or Rows, or an empty row list all fall
            // through to the else branch, which resets to an empty series and an axis of 2.
            if (AudienceResults?.OutputCounts?.Rows?.Any() == true)
            {
                // A new collection is built on each change instead of editing the current one, so
                // the bound series is replaced by a new reference in one step.
                var series = new OrderedCollection<TelerikChartLabelViewModel>();
                long maxOutputCount = 0;

                foreach (var row in AudienceResults.OutputCounts.Rows)
                {
                    // Tag keeps the source row on each chart point, so templates or handlers can
                    // get back to the full row from a bar.
                    var data = new TelerikChartLabelViewModel()
                    {
                        ChartLabel = row.Label,
                        Value = row.Value,
                        Tag = row,
                    };
                    // Tracks the tallest bar for the axis. Because it starts at 0, negative row
                    // values never raise it.
                    maxOutputCount = Math.Max(maxOutputCount, row.Value);
                    series.Add(data);
                }

                if (maxOutputCount > 0)
                {
                    // Adds 5% headroom above the tallest bar, and the cast truncates toward zero.
                    // For example, 200 becomes 210, 10 becomes 10 (10.5 truncated), and 1 stays 1.
                    maxOutputCount = (long)(maxOutputCount * 1.05);
                }
                else
                {
                    // When every row is zero or below there is no usable maximum, so the axis
                    // falls back to 2, the same value as the property default.
                    maxOutputCount = 2;
                }

                this.SetCurrentValue(MaxOutputCountProperty, maxOutputCount);
                this.SetCurrentValue(AudienceResultsChartSeriesProperty, series);
            }
            else
            {
                this.SetCurrentValue(MaxOutputCountProperty, 2L);
                this.SetCurrentValue(AudienceResultsChartSeriesProperty, new OrderedCollection<TelerikChartLabelViewModel>());
            }
        }
    }
}
