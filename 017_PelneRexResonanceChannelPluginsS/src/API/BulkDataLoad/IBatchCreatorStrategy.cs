/*
 * Adds one batch to an existing job and returns the resulting batch status.
 */
using System.IO;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    public interface IBatchCreatorStrategy
    {
        BatchInfo AddBatch(LoginInfo user, JobInfo job, Batch batch);

        /// <summary>
        /// Takes raw batch content as a stream instead of a prepared Batch.
        /// </summary>
        BatchInfo AddBatch(LoginInfo user, JobInfo job, Stream data);
    }
}
