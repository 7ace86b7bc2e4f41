/*
 * Shape of the error body that HandleError reads from a failed reply to build its message.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api.DataContracts
{
    public class FaultReason
    {
        public FaultReason()
        {

        }

        [JsonProperty("ok")]
        public bool Ok { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        /// <summary>
        /// Stays 0 when error_code is absent; HandleError treats 0 as no code.
        /// </summary>
        [JsonProperty("error_code")]
        public int ErrorCode { get; set; }

        [JsonProperty("details")]
        public ErrorDetails Details { get; set; }
    }
}
