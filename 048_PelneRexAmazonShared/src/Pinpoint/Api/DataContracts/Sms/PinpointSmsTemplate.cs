/*
 * Carries a single template name, serialized under the JSON key Name.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Sms
{
    public class PinpointSmsTemplate
    {
        [JsonProperty("Name")]
        public string Name { get; set; }
    }
}
