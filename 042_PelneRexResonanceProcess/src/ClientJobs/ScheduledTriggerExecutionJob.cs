/*
 * Carries the report's file name and date range from the definition into the results. Execute does
 * no database or report work and ignores its connection, user and job ID arguments. It returns a
 * ScheduledTriggerExecutionResults with the three values copied across.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ScheduledTriggerExecutionJob : ClientJobBase
    {
        public string FileName { get; set; }

        public DateTime ReportStartDate { get; set; }

        public DateTime ReportEndtDate { get; set; }
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            return new ScheduledTriggerExecutionResults
            {
                FileName = FileName,
                ReportStartDate = ReportStartDate,
                ReportEndDate = ReportEndtDate,
            };
        }
    }
}
