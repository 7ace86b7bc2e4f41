/*
 * Holds an import job's state as read from JSON by Newtonsoft.Json. The JsonProperty attributes
 * map JSON keys such as Id, JobStatus and Definition onto differently named properties.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class ImportJobResult
{
    [JsonProperty("Id")]
    public string? JobId { get; set; }

    [JsonProperty("JobStatus")]
    public string? Status { get; set; }

    [JsonProperty("TotalFailures")]
    public long TotalFailures { get; set; }

    [JsonProperty("TotalProcessed")]
    public long TotalProcessed { get; set; }

    [JsonProperty("Definition")]
    public ImportJobInfo? JobInfo { get; set; }
}
