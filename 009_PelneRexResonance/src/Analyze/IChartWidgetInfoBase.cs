namespace PelneRex.Resonance.Analyze;

/// <summary>
/// Interface for chart widget info
/// </summary>
public interface IChartWidgetInfoBase : IWidgetInfoBase
{
    /// <summary>
    /// Name of the attribute around which operate user inputs / results for this analysis.
    /// </summary>
    string AttributeName { get; set; }

    /// <summary>
    /// Name of the attribute configured for the heatmap
    /// </summary>
    string? HeatmapAttributeName { get; set; }

    /// <summary>
    /// Name of the attribute around which operate user inputs / results for this analysis.
    /// </summary>
    string? FunctionAttributeName { get; set; }

    /// <summary>
    /// Name of all functions applied to the grouping variable and attribute
    /// </summary>
    List<string>? Functions { get; set; }

    /// <summary>
    /// Name of the filter applied.
    /// </summary>
    string? FilterName { get; set; }

    /// <summary>
    /// Name of the color palette applied
    /// </summary>
    string? PaletteName { get; set; }

    /// <summary>
    /// Name of the heatmap color palette applied
    /// </summary>
    string? HeatmapPaletteName { get; set; }

    /// <summary>
    /// Controls the visibility of the legend from the plotted chart
    /// </summary>
    bool IsLegendVisible { get; set; }
}
