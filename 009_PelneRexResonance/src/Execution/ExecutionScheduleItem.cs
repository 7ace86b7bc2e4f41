using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// One row of the execution service schedule search (an execution of the schedule, with the plan
    /// it belongs to), as the operations pages list it and OperationsHelper.ExportExecutionServiceSearchResults
    /// writes it out. Dates are held in UTC; the *Local properties give them in the client's time zone.
    /// </summary>
    [DataContract]
    public class ExecutionScheduleItem
    {
        [DataMember]
        public Guid ExecutionId { get; set; }

        [DataMember]
        public Guid? ExecutionServiceId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string ExecutionStatus { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        /// <summary>The file (stored item) the execution runs, if any.</summary>
        [DataMember]
        public Guid? FileId { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        /// <summary>The server (execution service host) the execution runs on.</summary>
        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public int? WorkflowAssociationInstanceId { get; set; }

        [DataMember]
        public Guid? ActivityId { get; set; }

        /// <summary>UTC date the execution was added to the schedule.</summary>
        [DataMember]
        public DateTime DateAdded { get; set; }

        /// <summary>UTC date the execution is scheduled for, if it is scheduled.</summary>
        [DataMember]
        public DateTime? ScheduledDate { get; set; }

        /// <summary>UTC date of the last status update.</summary>
        [DataMember]
        public DateTime StatusUpdateDate { get; set; }

        /// <summary>UTC date the execution's plan was added, when it belongs to a plan.</summary>
        [DataMember]
        public DateTime? PlanDateAdded { get; set; }

        [DataMember]
        public bool? PlanIsActive { get; set; }

        [DataMember]
        public string PlanExecutionStatus { get; set; }

        public DateTime DateAddedLocal => ToLocal(DateAdded);

        public DateTime? ScheduledDateLocal => ScheduledDate.HasValue ? ToLocal(ScheduledDate.Value) : null;

        public DateTime StatusUpdateDateLocal => ToLocal(StatusUpdateDate);

        public DateTime? PlanDateAddedLocal => PlanDateAdded.HasValue ? ToLocal(PlanDateAdded.Value) : null;

        /// <summary>
        /// How long the execution has been active: up to now while it is active, else up to its
        /// last status update.
        /// </summary>
        public TimeSpan DurationActive
        {
            get
            {
                var end = IsActive ? DateTime.UtcNow : DateTime.SpecifyKind(StatusUpdateDate, DateTimeKind.Utc);
                var duration = end - DateTime.SpecifyKind(DateAdded, DateTimeKind.Utc);
                return duration < TimeSpan.Zero ? TimeSpan.Zero : duration;
            }
        }

        private static DateTime ToLocal(DateTime utc)
        {
            return DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
