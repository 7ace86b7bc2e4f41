/*
 * Holds the schedule, execution flags, timing and cached results of one report, identified by an
 * int ReportID and a VersionControlID.
 */
namespace PelneRex.Shared.DataModels.Client
{
    public class SelectionResultsCache
    {

        public int ReportID { get; set; }

        public System.Guid VersionControlID { get; set; }

        public string FileName { get; set; }
        
        public short Frequency { get; set; }

        /// <summary>
        /// ScheduleHour and ScheduleDay are nullable, while NextScheduledExecution and
        /// DeactivateDate are not.
        /// </summary>
        public System.Nullable<int> ScheduleHour { get; set; }

        public System.Nullable<int> ScheduleDay { get; set; }

        public bool IsActive { get; set; }

        public bool IsRequested { get; set; }

        public bool IsExecuting { get; set; }

        public bool IsQueued { get; set; }

        /// <summary>
        /// LastExecution and LastDuration are null until a value is stored.
        /// </summary>
        public System.Nullable<System.DateTime> LastExecution { get; set; }

        public System.Nullable<int> LastDuration { get; set; }

        public System.DateTime NextScheduledExecution { get; set; }

        public string LastRefreshedBy { get; set; }

        public string Results { get; set; }

        /// <summary>
        /// IsInError and LastErrorMessage sit beside the cached Results, so an error state is kept
        /// in the same record as the last output.
        /// </summary>
        public bool IsInError { get; set; }

        public string LastErrorMessage { get; set; }

        public System.DateTime DeactivateDate { get; set; }

        public string FunctionType { get; set; }
    }
}
