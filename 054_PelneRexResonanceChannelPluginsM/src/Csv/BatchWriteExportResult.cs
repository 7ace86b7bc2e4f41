/*
 * Totals from a write-export batch, serialized to JSON under short property names; the
 * triggered-campaign flag is left out of the JSON.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

using System.Text.Json.Serialization;

public class BatchWriteExportResult
{
    [JsonPropertyName("sq")]
    public int TotalSentToQueue { get; set; }

    [JsonPropertyName("te")]
    public int TotalErrors { get; set; }

    [JsonPropertyName("err")]
    public string? LastErrorMessage { get; set; }

    [JsonIgnore]
    public bool IsTriggeredCampaign { get; set; }
}
