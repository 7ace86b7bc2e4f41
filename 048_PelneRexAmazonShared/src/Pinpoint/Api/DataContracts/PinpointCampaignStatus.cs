using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

/// <summary>
/// A campaign's state as the API reports it (SCHEDULED, EXECUTING, PENDING_NEXT_RUN, COMPLETED,
/// PAUSED, DELETED, INVALID).
/// </summary>
public class PinpointCampaignStatus
{
    [JsonProperty("CampaignStatus")]
    public string? CampaignStatus { get; set; }
}
