/*
 * Outcome of a triggered campaign send, serialized to JSON under short names: counts and
 * RPContactID lists for failed, unattempted and outcome-unknown contacts, plus the unreadable
 * message count and the last error.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model;

using System.Text.Json.Serialization;

public class TriggeredCampaignSendResult
{
    [JsonPropertyName("ts")]
    public long TotalSent { get; set; }
    [JsonPropertyName("tf")]
    public long TotalFailed { get; set; }
    /// <summary>
    /// The ID lists start empty rather than null.
    /// </summary>
    [JsonPropertyName("fc")]
    public List<string> FailedRPContactIDs { get; set; } = new List<string>();
    [JsonPropertyName("lm")]
    public string? LastErrorMessage { get; set; }
    [JsonPropertyName("tu")]
    public long TotalUnattempted { get; set; }
    [JsonPropertyName("uc")]
    public List<string> UnattemptedRPContactIDs { get; set; } = new List<string>();
    [JsonPropertyName("ou")]
    public long TotalOutcomeUnknown { get; set; }
    [JsonPropertyName("oc")]
    public List<string> OutcomeUnknownRPContactIDs { get; set; } = new List<string>();
    [JsonPropertyName("um")]
    public long UnreadableMessageCount { get; set; }
    /// <summary>
    /// Kept out of the JSON.
    /// </summary>
    [JsonIgnore]
    public bool QueueDrained { get; set; }
}
