
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models
{
    /// <summary>
    /// A LeadStatus record (the lead status picklist's values).
    /// </summary>
    public class SalesforceLeadStatus : SObject
    {
        public string MasterLabel { get; set; }

        public bool? IsConverted { get; set; }
    }
}
