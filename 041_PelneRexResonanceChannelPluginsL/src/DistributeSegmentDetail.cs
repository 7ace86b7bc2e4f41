/*
 * A plain data carrier saying whether a segment is distributed, on which channel and to which
 * accounts, with JSON names fixed by attributes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    public class DistributeSegmentDetail
    {
        [JsonProperty(PropertyName = "isdistribute")]
        public bool IsDistributeSegment { get; set; }

        [JsonProperty(PropertyName = "channelid")]
        public string ChannelId { get; set; }

        [JsonProperty(PropertyName = "segment")]
        public string SegmentName { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null, so a new instance can be added to at once.
        /// </summary>
        [JsonProperty(PropertyName = "accounts")]
        public List<int> DestinationAccounts { get; set; } = new List<int>();
    }
}
