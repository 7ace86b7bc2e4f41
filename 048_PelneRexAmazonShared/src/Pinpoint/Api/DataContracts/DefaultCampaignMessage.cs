/*
 * A plain campaign message body, serialized under the JSON name Body.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class DefaultCampaignMessage
{
    [JsonProperty("Body")]
    public string? Body { get; set; }
}
