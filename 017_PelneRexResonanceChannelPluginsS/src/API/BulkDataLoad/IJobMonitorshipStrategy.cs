
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    public interface IJobMonitorshipStrategy
    {
        /// <summary>
        /// Reads the job and the state of each of its batches.
        /// </summary>
        JobMonitorshipResult MonitorJob(LoginInfo user, string jobId);
    }
}
