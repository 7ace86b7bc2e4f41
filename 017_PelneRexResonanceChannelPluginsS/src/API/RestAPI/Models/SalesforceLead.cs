
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models
{
    /// <summary>
    /// A Lead record (the type comes from the class name).
    /// </summary>
    public class SalesforceLead : SObject
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Company { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string Status { get; set; }

        public string LeadSource { get; set; }

        public string Description { get; set; }
    }
}
