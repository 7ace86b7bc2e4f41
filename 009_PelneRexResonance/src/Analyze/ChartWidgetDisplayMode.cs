namespace PelneRex.Resonance.Analyze;

/// <summary>
/// Controls how a Chart widget presents its analysis results.
/// </summary>
public enum ChartWidgetDisplayMode
{
    /// <summary>
    /// Explicit values keep persisted settings valid; Chart is the default when unset.
    /// </summary>
    Chart      = 0,
    ValueList  = 1,

    /// <summary>
    /// The results of a chosen day range (the channel overview widget's date range).
    /// </summary>
    SpecificDays = 2,

    /// <summary>
    /// One point a report period (the count results widget's time series, MaxChartPoints long).
    /// </summary>
    TimeSeries = 3,
}
