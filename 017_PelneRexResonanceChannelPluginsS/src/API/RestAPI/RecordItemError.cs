/*
 * Binds one error of a record's result: its status code and message.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    public class RecordItemError
    {
        [JsonProperty("statusCode")]
        public string StatusCode { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
