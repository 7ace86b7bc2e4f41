/*
 * Declares the operations for running, watching and ending Bulk API jobs, for callers that must
 * act on a user's login.
 */
using System.IO;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// Runs Bulk API jobs: creates them with their batches, monitors and closes them.
    /// </summary>
    public interface IBulkProcessor
    {
        /// <summary>
        /// Sends the whole job's data as one stream.
        /// </summary>
        BulkExecutionResult Execute(LoginInfo user, JobRequest jobRequest, Stream data);

        BulkExecutionResult Execute(LoginInfo user, JobRequest jobRequest, SourceBatchesEventHandler sourceBatchCallback);

        /// <summary>
        /// Uses an existing job, where the overload above builds the job from a request.
        /// </summary>
        BulkExecutionResult Execute(LoginInfo user, JobInfo job, SourceBatchesEventHandler sourceBatchCallback);

        BulkExecutionResult MonitorBatches(LoginInfo user, string jobId);

        /// <summary>
        /// Also gives the job's status through the out parameter.
        /// </summary>
        BulkExecutionResult MonitorBatches(LoginInfo user, string jobId, out string status);

        JobInfo CloseJob(LoginInfo user, string jobId);

        JobInfo AbortJob(LoginInfo user, string jobId);
    }
}
