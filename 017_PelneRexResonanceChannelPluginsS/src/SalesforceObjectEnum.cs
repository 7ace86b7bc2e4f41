namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    /// <summary>
    /// The Salesforce objects the channel reads and writes, by their API names (the calls use the names as they
    /// stand). The numbers are the channel's SalesForceObjectID: Leads 0, Contacts 1, Accounts 3.
    /// </summary>
    public enum SalesforceObjectEnum
    {
        Lead = 0,
        Contact = 1,
        Account = 3,
        Campaign = 4,
        CampaignMember = 5,
    }
}
