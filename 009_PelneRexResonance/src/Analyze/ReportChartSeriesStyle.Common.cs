/*
 * Lists the five series drawing styles a report chart can use.
 */
namespace PelneRex.Resonance.Analyze
{
    public enum ReportChartSeriesStyle
    {
        Bar,
        Line,
        Area,
        Spline,
        SplineArea
    }
}
