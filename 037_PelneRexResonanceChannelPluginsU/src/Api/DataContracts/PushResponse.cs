/*
 * Maps the reply to a push post: the ok flag, an operation id and the returned push ids.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api.DataContracts
{
    public class PushResponse
    {
        public PushResponse()
        {

        }

        [JsonProperty("ok")]
        public bool Ok { get; set; }

        [JsonProperty("operation_id")]
        public string OperationId { get; set; }

        [JsonProperty("push_ids")]
        public string[] PushIds { get; set; }
    }
}
