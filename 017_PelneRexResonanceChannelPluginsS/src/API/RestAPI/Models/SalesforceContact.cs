
/*
 * Carries a Contact's fields on top of the SObject base. When these are written through the REST
 * client, unset strings are left out of the JSON.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models
{
    /// <summary>
    /// A Contact record.
    /// </summary>
    public class SalesforceContact : SObject
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string AccountId { get; set; }

        public string LeadSource { get; set; }

        public string Description { get; set; }
    }
}
