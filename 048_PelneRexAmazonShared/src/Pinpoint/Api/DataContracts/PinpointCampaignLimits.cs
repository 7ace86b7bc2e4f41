/*
 * Campaign sending limits: messages per second and maximum duration, serialized under matching
 * JSON keys.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class PinpointCampaignLimits
{
    [JsonProperty("MessagesPerSecond")]
    public int MessagesPerSecond { get; set; }

    [JsonProperty("MaximumDuration")]
    public int MaximumDuration { get; set; }
}
