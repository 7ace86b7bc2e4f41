namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    /// <summary>
    /// Standard field names of the Salesforce objects that the imports read.
    /// </summary>
    internal static class SalesForceFieldNames
    {
        public const string Id = "Id";
        public const string LeadId = "LeadId";
        public const string ContactId = "ContactId";
    }
}
