/*
 * Carries a Campaign's fields. The nullable dates and flag stay null when unset, and the REST
 * client's write settings then leave them out of the JSON it sends.
 */
using System;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models
{
    /// <summary>
    /// A Campaign record.
    /// </summary>
    public class SalesforceCampaign : SObject
    {
        public string Name { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string Status { get; set; }

        public bool? IsActive { get; set; }

        public string Type { get; set; }

        public string Description { get; set; }

        public string CreatedById { get; set; }
    }
}
