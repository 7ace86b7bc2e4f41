using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.Charting
{
    /// <summary>
    /// The data of one bar or pie chart: its points in order, the value range and a footer. Each point
    /// added is linked to this view and compared with the point before it.
    /// </summary>
    public class ChartView
    {
        public ChartView()
        {
            this.ChartItems = new ObservableCollection<ChartPoint>();
            this.ChartItems.CollectionChanged += ChartItems_CollectionChanged;
        }

        public ObservableCollection<ChartPoint> ChartItems { get; }

        public IList<ChartPoint> ChartPoints => this.ChartItems;

        public string? FooterText { get; set; }

        /// <summary>When set, the axis maximum used instead of MaxValue.</summary>
        public double? FixedMaxValue { get; set; }

        public double MaxValue => this.ChartItems.Count == 0 ? 0 : this.ChartItems.Max(point => point.Value);

        public double AxisMaxValue => this.FixedMaxValue ?? this.MaxValue;

        public double TotalValue => this.ChartItems.Sum(point => point.Value);

        private void ChartItems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            ChartPoint? previous = null;
            foreach (var point in this.ChartItems)
            {
                point.ParentChartView = this;
                if (previous == null || point.Value == previous.Value)
                {
                    point.PreviousValueDifference = ValueDifference.Equal;
                }
                else
                {
                    point.PreviousValueDifference = point.Value > previous.Value ? ValueDifference.Increased : ValueDifference.Decreased;
                }

                point.PreviousValuePercentDifference = previous == null || previous.Value == 0
                    ? null
                    : (point.Value - previous.Value) / previous.Value * 100;
                previous = point;
            }
        }
    }
}
