/*
 * A campaign's schedule: the start time and frequency as strings, plus the IsLocalTime flag.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class PinpointCampaignSchedule
{
    [JsonProperty("StartTime")]
    public string? StartTime { get; set; }

    [JsonProperty("IsLocalTime")]
    public bool IsLocalTime { get; set; }

    [JsonProperty("Frequency")]
    public string? Frequency { get; set; }
}
