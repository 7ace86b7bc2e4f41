/*
 * Records processing counts for one operational activity: the activity, client, workflow instance,
 * channel execution and host, when it was updated, how many items were processed and how many
 * failed, and the last log and assets, with a link to the activity.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class nortalia_OperactionalActivitiesResult
    {
        public int ResultID { get; set; }
        public int TriggerInfoID { get; set; }
        public Guid ActivityID { get; set; }
        public Guid ClientID { get; set; }
        public int WorkflowAssoicationInstanceID { get; set; }
        public int ChannelExecutionID { get; set; }
        public int HostID { get; set; }
        public DateTime DateUpdated { get; set; }
        /// <summary>
        /// Counts are long, so totals above int's limit of about 2.1 billion still fit.
        /// </summary>
        public long ProcessedCount { get; set; }
        public string LastLog { get; set; }
        public string LastAssets { get; set; }
        public long ErrorCount { get; set; }
        /// <summary>
        /// Navigation back to the activity whose Results list holds this row.
        /// </summary>
        public nortalia_OperactionalActivity Activity { get; set; }
    }
}
