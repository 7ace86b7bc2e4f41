using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// One email activity row of an activities export, with the fields its definition names.
    /// </summary>
    public class EmailActivity
    {
        [JsonProperty("ActivityType")]
        public string ActivityType { get; set; }

        [JsonProperty("ActivityDate")]
        public DateTime? ActivityDate { get; set; }

        [JsonProperty("EmailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty("CampaignId")]
        public string CampaignId { get; set; }

        [JsonProperty("DeploymentId")]
        public string DeploymentId { get; set; }

        [JsonProperty("EmailClickedThruLink")]
        public string EmailClickedThruLink { get; set; }
    }
}
