using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Charting
{
    /// <summary>
    /// A bar chart of a ChartView (its DataContext): a ListBox of the view's points, one item a
    /// point, selection and double-click as a ListBox has them.
    /// </summary>
    public class BarChart : ListBox
    {
        public BarChart()
        {
            this.SetBinding(ItemsSourceProperty, new System.Windows.Data.Binding(nameof(ChartView.ChartItems)));
        }
    }
}
