namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    /// <summary>
    /// Identifiers that tie one campaign send to its results table.
    /// </summary>
    internal class CampaignExecution
    {
        /// <summary>
        /// The external Id for the campaign.
        /// </summary>
        public long CampaignId { get; set; }

        /// <summary>
        /// The external Id for the channel execution.
        /// </summary>
        public int ChannelExecutionId { get; set; }

        /// <summary>
        /// The name of the results table for this campaign.
        /// </summary>
        public string ResultsTableName { get; set; }
    }
}
