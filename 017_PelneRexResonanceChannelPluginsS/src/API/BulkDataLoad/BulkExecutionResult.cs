
/*
 * Pairs a job's information with its execution statistics, as returned by bulk processor runs.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    public class BulkExecutionResult
    {
        public BulkExecutionResult(JobInfo job, BulkExecutions stats)
        {
            Job = job;
            Stats = stats;
        }

        public JobInfo Job { get; }

        public BulkExecutions Stats { get; }
    }
}
