namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    /// <summary>
    /// The tracking fields the channel adds to each Salesforce object (the API names carry the __c suffix);
    /// the same names as the client's custom field constants.
    /// </summary>
    internal static class SalesforceDefaultColumns
    {
        public const string ChannelExecutionID = API.Client.CustomChannelExecutionID;
        public const string ExecutionID = API.Client.CustomExecutionId;
        public const string ClientID = API.Client.CustomClientId;
    }
}
