using System.Collections.ObjectModel;
using PelneRex.Resonance.ClientFramework.ViewModels;

namespace PelneRex.Resonance.Client.Pages
{
    /// <summary>
    /// One key metric of a published item (PublishResultKeyMetricMultiConverter): its label, the total over
    /// all versions, this version's value, and the chart slices "This version" / "All other versions".
    /// </summary>
    public class PublishResultKeyMetricViewModel
    {
        public string Label { get; set; }

        public decimal TotalValue { get; set; }

        public decimal InstanceValue { get; set; }

        public ObservableCollection<ChartSeriesItem> ChartSeries { get; } = new ObservableCollection<ChartSeriesItem>();
    }
}
