/*
 * Campaign id, name and state read from JSON. The State key is read into the
 * PinpointCampaignStatus type.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class PinpointCampaign
{
    [JsonProperty("Id")]
    public string? Id { get; set; }

    [JsonProperty("Name")]
    public string? Name { get; set; }

    [JsonProperty("State")]
    public PinpointCampaignStatus Status { get; set; }
}
