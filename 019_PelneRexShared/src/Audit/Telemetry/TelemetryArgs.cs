using System.Runtime.Serialization;

namespace PelneRex.Shared.Audit.Telemetry
{
    /// <summary>
    /// Body of the telemetry export (POST api/FileStream/Telemetry, FileStreamAPIService.DownloadTelemetry). No caller
    /// of this version builds one and the server route is not given in this program, so it carries no members yet.
    /// </summary>
    [DataContract]
    public class TelemetryArgs
    {
    }
}
