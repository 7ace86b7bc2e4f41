
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    public interface IJobTerminatorStrategy
    {
        /// <summary>
        /// Sets the job's state (Closed or Aborted) and returns the job as the service answers it.
        /// </summary>
        JobInfo CloseJob(LoginInfo user, string jobId, string state);
    }
}
