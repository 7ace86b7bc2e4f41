using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

/// <summary>
/// The definition of a segment import job: the file it reads from S3, the role that reads it and
/// the segment it builds.
/// </summary>
public class ImportJobInfo
{
    [JsonProperty("S3Url")]
    public string? S3Url { get; set; }

    [JsonProperty("RoleArn")]
    public string? RoleArn { get; set; }

    /// <summary>CSV or JSON.</summary>
    [JsonProperty("Format")]
    public string? Format { get; set; }

    [JsonProperty("DefineSegment")]
    public bool DefineSegment { get; set; }

    [JsonProperty("RegisterEndpoints")]
    public bool RegisterEndpoints { get; set; }

    [JsonProperty("SegmentName")]
    public string? SegmentName { get; set; }

    [JsonProperty("SegmentId")]
    public string? SegmentId { get; set; }
}
