/*
 * Holds one execution's identifiers with its Sent and Error counts as plain settable properties;
 * nothing here changes the counts.
 */
namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public class MessageExecution
    {
        public string EventInstanceId { get; set; } = null!;
        public string ListId { get; set; } = null!;
        public int ChannelExecutionId { get; set; }
        public string? ResultsTableName { get; set; }
        public int Sent { get; set; }
        public int Error { get; set; }
    }
}
