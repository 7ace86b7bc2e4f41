using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

/// <summary>
/// The request that creates a segment import job: by default a CSV file whose endpoints are
/// registered and made into a new segment.
/// </summary>
public class ImportJobRequest : ImportJobInfo
{
    public ImportJobRequest()
    {
        Format = "CSV";
        DefineSegment = true;
        RegisterEndpoints = true;
    }
}
