using PelneRex.Shared.Order;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// One category of a chart widget's series: its label (the chart's category and the track ball's
    /// header) and its value, kept in the order the results came in.
    /// </summary>
    public class TelerikChartLabelViewModel : IOrderedObject
    {
        public string? ChartLabel { get; set; }

        public decimal Value { get; set; }

        public int Order { get; set; }

        public bool IsFixedOrder { get; set; }

        /// <summary>The item the category was made from (the audience results chart keeps its result row here).</summary>
        public object? Tag { get; set; }

        public override string? ToString()
        {
            return this.ChartLabel;
        }
    }
}
