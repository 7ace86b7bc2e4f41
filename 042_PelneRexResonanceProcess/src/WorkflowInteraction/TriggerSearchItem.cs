using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// One active trigger found by the trigger search, with the details of the workflow it runs.
    /// Times are stored in UTC; the properties without the UTC suffix give them in the local time
    /// of the machine.
    /// </summary>
    [DataContract]
    public class TriggerSearchItem
    {
        [DataMember]
        public Guid TriggerID { get; set; }

        [DataMember]
        public string TriggerName { get; set; }

        [DataMember]
        public string TriggerType { get; set; }

        [DataMember]
        public int? TriggerExecutionID { get; set; }

        /// <summary>
        /// The interaction (file) the trigger belongs to; replaced by the file ID the user sees
        /// once the workflow details are found.
        /// </summary>
        [DataMember]
        public Guid InteractionID { get; set; }

        [DataMember]
        public string InteractionName { get; set; }

        [DataMember]
        public Guid WorkflowAssociationID { get; set; }

        [DataMember]
        public string WorkflowType { get; set; }

        /// <summary>
        /// True when the trigger has criteria that must hold before it fires.
        /// </summary>
        [DataMember]
        public bool HasConstraints { get; set; }

        /// <summary>
        /// True when the trigger responds to events instead of running a schedule.
        /// </summary>
        [DataMember]
        public bool IsListener { get; set; }

        [DataMember]
        public bool IsTest { get; set; }

        /// <summary>
        /// True when the current user may open the interaction of the trigger.
        /// </summary>
        [DataMember]
        public bool HasFileAccess { get; set; }

        /// <summary>
        /// Name of the recurrence pattern (Daily, DaysOfTheWeek, ...) or "None".
        /// </summary>
        [DataMember]
        public string RecurrencePattern { get; set; }

        [DataMember]
        public DateTime ActivationDateUTC { get; set; }

        [DataMember]
        public DateTime? LastFiredUTC { get; set; }

        [DataMember]
        public DateTime? NextScheduledCheckUTC { get; set; }

        [DataMember]
        public DateTime? NextTriggerTimeUTC { get; set; }

        [DataMember]
        public WorkflowInstanceStatus? LastRunStatus { get; set; }

        [DataMember]
        public DateTime? LastRunTimestampUTC { get; set; }

        [DataMember]
        public int? LastRunWorkflowAssociationInstanceID { get; set; }

        public DateTime ActivationDate => this.ActivationDateUTC.ToLocalTime();

        public DateTime? LastFired => this.LastFiredUTC?.ToLocalTime();

        public DateTime? NextScheduledCheck => this.NextScheduledCheckUTC?.ToLocalTime();

        public DateTime? NextTriggerTime => this.NextTriggerTimeUTC?.ToLocalTime();

        public DateTime? LastRunTimestamp => this.LastRunTimestampUTC?.ToLocalTime();
    }
}
