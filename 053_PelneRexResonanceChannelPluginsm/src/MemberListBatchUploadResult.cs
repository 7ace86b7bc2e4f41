/*
 * Holds the outcome of one member list upload batch: the batch number, counts of successes,
 * failures, ignored failures, invalid rows and processed records, a job ID, errors and a log
 * message.
 */
namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public class MemberListBatchUploadResult
    {
        public int Batch { get; set; }

        public int Success { get; set; }

        public int Failure { get; set; }

        public int FailureIgnored { get; set; }

        public int InvalidRowCount { get; set; }

        public int RecordProcessed { get; set; }

        public string JobId { get; set; }

        public System.Collections.Generic.List<string> Errors { get; set; }

        public string LogMessage { get; set; }
    }
}
