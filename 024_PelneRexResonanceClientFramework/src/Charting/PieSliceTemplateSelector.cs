/*
 * Chooses the template for each chart point. A point whose value makes up the whole total of its
 * parent view's points gets CircleTemplate; any other point gets SliceTemplate. Items that are not
 * chart points, and points without a parent view, also get SliceTemplate.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Charting
{
    public class PieSliceTemplateSelector : DataTemplateSelector
    {
        public DataTemplate? SliceTemplate { get; set; }
        public DataTemplate? CircleTemplate { get; set; }

        public override DataTemplate? SelectTemplate(object item, DependencyObject container)
        {
            if (item is ChartPoint point && point.ParentChartView != null)
            {
                // determine how much percentage this takes up
                var sum = point.ParentChartView.ChartPoints.Select(chartPoint => chartPoint.Value).Sum();
                // Values 30, 0 and 0 give a sum of 30, a share of 1 and a 360-degree sweep, so the
                // point is drawn as a circle. Values 30 and 10 give 0.75 and a 270-degree sweep,
                // so it is drawn as a slice.
                var percentage = point.Value / sum;
                var sweepAngle = percentage * 360;

                if (sweepAngle >= 360)
                {
                    return CircleTemplate;
                }
            }
            return SliceTemplate;
        }
    }
}
