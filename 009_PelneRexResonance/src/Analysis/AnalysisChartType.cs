namespace PelneRex.Resonance.Analysis;

/// <summary>
/// Chart type for the result visualisation
/// </summary>
public enum AnalysisChartType
{
    /// <summary>
    /// A Column chart
    /// </summary>
    Column,

    /// <summary>
    /// A Bar(horizontal) chart
    /// </summary>
    Bar,

    /// <summary>
    /// A Pie chart
    /// </summary>
    Pie,

    /// <summary>
    /// Tabular display
    /// </summary>
    Tabular,

    /// <summary>
    /// A Line chart
    /// </summary>
    Line,

    /// <summary>
    /// A Step chart
    /// </summary>
    Step,

    /// <summary>
    /// A Bubble chart
    /// </summary>
    Bubble,

    /// <summary>
    /// A Radar chart
    /// </summary>
    Radar,

    /// <summary>
    /// A Pie With Doughnut
    /// </summary>
    PieDoughnut
}
