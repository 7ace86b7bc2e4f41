/*
 * Serializes a sender address under the JSON key FromAddress through Newtonsoft.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Email
{
    public class EmailMessage
    {
        [JsonProperty("FromAddress")]
        public string FromAddress { get; set; }
    }
}
