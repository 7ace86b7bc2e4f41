using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Planned run with the trigger, file and workflow details needed for display; only the
    /// inherited members are DataMembers, so the extra fields are not serialized by the data
    /// contract.
    /// </summary>
    [DataContract]
    public class TriggerPlannedScheduleExtended : TriggerPlannedSchedule
    {
        public TriggerPlannedScheduleExtended()
        {
        }

        /// <summary>
        /// Copies only Order and ScheduledTimeUTC; all display fields stay at their defaults until
        /// set.
        /// </summary>
        public TriggerPlannedScheduleExtended(TriggerPlannedSchedule schedule)
        {
            this.Order = schedule.Order;
            this.ScheduledTimeUTC = schedule.ScheduledTimeUTC;
        }

        /// <summary>
        /// Gets or sets the display name of the trigger.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the name of the file that prefered the trigger
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the ID of the file that prefers the trigger
        /// </summary>
        public Guid FileID { get; set; }

        /// <summary>
        /// Gets or sets the type of the file that prefered the trigger
        /// </summary>
        public string FileType { get; set; }

        /// <summary>
        /// Gets or sets the ID of the Workflow that would be triggered
        /// </summary>
        public Guid WorkflowAssociationID { get; set; }

        /// <summary>
        /// Gets or sets the type of the trigger.
        /// </summary>
        public string TriggerType { get; set; }

        /// <summary>
        /// Gets or sets the recurrence pattern (e.g. Every 5mins)
        /// </summary>
        public string RecurrencePattern { get; set; }

        /// <summary>
        /// Gets or sets whether the current user has access to view (open) the associated file
        /// </summary>
        public bool HasFileAccess { get; set; }

        /// <summary>
        /// Gets or sets the type of workflow being triggered, either build or interaction workflow.
        /// </summary>
        public string WorkflowType { get; set; }

        /// <summary>
        /// Gets or sets the ID of the trigger which is going to execute
        /// </summary>
        public Guid TriggerID { get; set; }
    }
}
