using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// The email step of a campaign: the email asset sent to the contacts that reach it.
    /// </summary>
    public class CampaignEmail : CampaignElement
    {
        public CampaignEmail()
        {
            Type = "CampaignEmail";
        }

        [JsonProperty("emailId")]
        public string EmailId { get; set; }
    }
}
