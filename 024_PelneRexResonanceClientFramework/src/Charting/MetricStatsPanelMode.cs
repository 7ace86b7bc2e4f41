namespace PelneRex.Resonance.ClientFramework.Charting
{
    /// <summary>
    /// The level a MetricStatsPanel shows: the daily totals, the interactions of one day, or the
    /// fulfillment states of one interaction.
    /// </summary>
    public enum MetricStatsPanelMode
    {
        AggregateResults,
        InteractionResults,
        FulfillmentResults,
    }
}
