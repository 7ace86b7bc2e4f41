namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    /// <summary>
    /// A Salesforce channel, as the connectivity test and the client's offer designer take it.
    /// </summary>
    public interface ISalesForceChannel
    {
    }
}
