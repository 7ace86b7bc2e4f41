/*
 * Pairs a channel id and an execution id with that execution's details; unlike in ExecutionDetail,
 * ExecutionDate here is a string.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    public sealed record ExecutionRecord
    {
        public string ChannelId { get; set; }

        public string ExecutionId { get; set; }
        public string ExecutionDate { get; set; }

        public ExecutionDetail Details { get; set; }
    }
}
