/*
 * Results of one broadcast channel execution: name, IDs, log text and metrics of the generic type.
 */
namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public interface IBroadcastActivityResults<TBroadcastMetricResult>
    {
        String Name { get; set; }
        Int32 ChannelExecutionID { get; set; }
        Guid ChannelID { get; set; }
        String Log { get; set; }
        List<TBroadcastMetricResult> MetricResults { get; set; }
    }
}
