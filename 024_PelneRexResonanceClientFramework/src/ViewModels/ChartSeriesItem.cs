/*
 * Holds one chart point: a decimal Value fixed at construction and a ChartLabel callers may change
 * later.
 */
namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public class ChartSeriesItem
    {
        public ChartSeriesItem(decimal value, object chartLabel)
        {
            Value = value;
            ChartLabel = chartLabel;
        }

        public decimal Value { get; private set; }

        public object ChartLabel { get; set; }
    }
}
