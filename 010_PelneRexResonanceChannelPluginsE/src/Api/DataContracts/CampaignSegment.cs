using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// The segment step of a campaign: the contacts that enter it.
    /// </summary>
    public class CampaignSegment : CampaignElement
    {
        public CampaignSegment()
        {
            Type = "CampaignSegment";
        }

        [JsonProperty("segmentId")]
        public string SegmentId { get; set; }
    }
}
