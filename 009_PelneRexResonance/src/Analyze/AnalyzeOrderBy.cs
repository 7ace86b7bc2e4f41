namespace PelneRex.Resonance.Analyze;

/// <summary>
/// Ordering options for the analyze results in a chart
/// </summary>
public enum AnalyzeOrderBy
{
    /// <summary>
    /// Ascending alphanumeric order of the left side user input groupings
    /// </summary>
    AlphanumericAscending,

    /// <summary>
    /// Descending alphanumeric order of the left side user input groupings
    /// </summary>
    AlphanumericDescending,

    /// <summary>
    /// Ascending order of the user chosen aggregation functions raw output values (independent of top N parameter)
    /// </summary>
    AggregateAscending,

    /// <summary>
    /// Descending order of the user chosen aggregation functions raw output values (independent of top N parameter)
    /// </summary>
    AggregateDescending
}
