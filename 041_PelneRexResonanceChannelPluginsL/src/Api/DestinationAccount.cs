/*
 * Shape of one destination account in the account listing: its numeric id, its name and its status
 * string.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp.Api
{
    public class DestinationAccount
    {
        [JsonProperty("id")]
        public int AccountId
        {
            get; set;
        }

        [JsonProperty("name")]
        public string AccountName { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
