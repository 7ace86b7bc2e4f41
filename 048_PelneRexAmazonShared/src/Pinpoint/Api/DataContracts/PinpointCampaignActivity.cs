/*
 * Counts and state for a campaign run, read from JSON. TotalSent maps from
 * SuccessfulEndpointCount, so it counts only successful endpoints, not every endpoint targeted.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class PinpointCampaignActivity
{
    [JsonProperty("SuccessfulEndpointCount")]
    public long TotalSent { get; set; }

    [JsonProperty("TotalEndpointCount")]
    public long TotalEndpoint { get; set; }

    [JsonProperty("State")]
    public string? Status { get; set; }

    [JsonProperty("Result")]
    public string? Result { get; set; }
}
