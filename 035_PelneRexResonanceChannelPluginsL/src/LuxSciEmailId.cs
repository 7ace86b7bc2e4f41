/*
 * Groups a message id, a results table name and a channel execution id.
 */
namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public class LuxSciEmailId
    {
		public string MessageId { get; set; }
		public string ResultsTableName { get; set; }
		public int ChannelExecutionId { get; set; }
    }
}
