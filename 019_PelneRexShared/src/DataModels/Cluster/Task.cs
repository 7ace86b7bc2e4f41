/*
 * Describes one background task: its schedule, set by a polling interval or an hour and minute,
 * and the assembly and class names behind it. It also records whether the task is enabled, running
 * or asked to run now, its last, current and next run times, and its last status and error.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// The name matches System.Threading.Tasks.Task, so a file that imports both namespaces must
    /// qualify one of them.
    /// </summary>
    public class Task
    {
        public Guid TaskID { get; set; }
        public string TaskName { get; set; }
        public bool IsScheduled { get; set; }
        /// <summary>
        /// Nullable, so a task can have no polling interval.
        /// </summary>
        public int? PollingIntervalSeconds { get; set; }
        public int? ScheduleHour { get; set; }
        public int? ScheduleMinute { get; set; }
        public bool IsEnabled { get; set; }
        public string TaskDetails { get; set; }
        public DateTime? LastExecutionDate { get; set; }
        public string TaskAssemblyName { get; set; }
        public string TaskClassName { get; set; }
        public bool RequestRunNow { get; set; }
        public string TaskType { get; set; }
        public DateTime NextFireTime { get; set; }
        public bool IsRunning { get; set; }
        public string LastExecutionStatus { get; set; }
        public string LastErrorMessage { get; set; }
        public DateTime? LastStartDate { get; set; }
        public string TaskDescription { get; set; }
        /// <summary>
        /// Null when the task is not bound to a client or a task manager.
        /// </summary>
        public Guid? ClientID { get; set; }
        public Guid? TaskManagerID { get; set; }
        public DateTime? CurrentStartDate { get; set; }
    }
}
