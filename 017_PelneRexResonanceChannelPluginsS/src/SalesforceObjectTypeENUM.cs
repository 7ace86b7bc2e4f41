namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    /// <summary>
    /// The channel's target objects as the synchronization helpers name them; the numbers are the
    /// channel's SalesForceObjectID (those of <see cref="SalesforceObjectEnum"/>).
    /// </summary>
    public enum SalesforceObjectTypeENUM
    {
        SalesForceLead = SalesforceObjectEnum.Lead,
        SalesForceAccount = SalesforceObjectEnum.Account,
    }
}
