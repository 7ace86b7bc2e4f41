namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    /// <summary>
    /// Columns that the data transfer adds to relational warehouse tables.
    /// </summary>
    internal static class AdditionalColumnsForRelationalTable
    {
        /// <summary>
        /// The column that links a warehouse row to its campaign member (the Salesforce id the lookup holds).
        /// </summary>
        public const string CampaignMemberLinkField = ActionInstanceSalesforce.LookupIdFieldName;
    }
}
