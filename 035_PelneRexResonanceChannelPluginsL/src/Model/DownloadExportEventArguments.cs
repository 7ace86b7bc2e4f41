/*
 * Bundles the API wrapper, channel, job request, working folder, report destination, sandbox flag
 * and ops connection string into one record; every reference member may be null.
 */
using PelneRex.Resonance.ChannelPlugins.LuxSci.Api;
namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model
{
    public record DownloadExportEventArguments
    {
        public UserApiWrapper? UserApi { get; set; }
        public ChannelLuxSci? Channel { get; set; }
        public JobRequest? JobRequest { get; set; }
        public string? WorkingFolder { get; set; }
        public ReportDestination? Destination { get; set; }
        public bool IsSandBoxEnabled { get; set; }
        public string? OpsConnectionString { get; set; }
    }
}
