/*
 * Maps the push report reply: the push id from push_uuid and its send and direct response counts.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api.DataContracts
{
    public class PushReport
    {
        public PushReport()
        {

        }

        [JsonProperty("push_uuid")]
        public string PushId { get; set; }

        /// <summary>
        /// A count missing from the reply stays 0.
        /// </summary>
        [JsonProperty("direct_responses")]
        public int DirectResponses { get; set; }

        [JsonProperty("sends")]
        public int Sends { get; set; }
    }
}
