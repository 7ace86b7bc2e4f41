
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models
{
    /// <summary>
    /// A CampaignMember record: the campaign and its lead, contact or account.
    /// </summary>
    public class SalesforceCampaignMember : SObject
    {
        public string CampaignId { get; set; }

        public string LeadId { get; set; }

        public string ContactId { get; set; }

        public string AccountId { get; set; }

        public string Status { get; set; }
    }
}
