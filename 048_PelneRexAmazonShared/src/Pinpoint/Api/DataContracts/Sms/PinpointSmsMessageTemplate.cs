/*
 * Carries an SMS template body and its description; Description goes to JSON under the key
 * TemplateDescription.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Sms
{
    public class PinpointSmsMessageTemplate
    {
        [JsonProperty("TemplateDescription")]
        public string Description { get; set; }

        [JsonProperty("Body")]
        public string Body { get; set; }
    }
}
