using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// A persisted interaction trigger of the cluster (table op_InteractionTriggers).
    /// </summary>
    public class op_InteractionTrigger
    {
        public Guid TriggerID { get; set; }
        public Guid? ClientID { get; set; }
        public Guid WorkflowAssociationID { get; set; }
        public bool IsActive { get; set; }
        public bool IsSandBox { get; set; }
        /// <summary>The kind of trigger as stored ("Queue Listener", "Scheduled", "Manual", "Recurring", "Activity State").</summary>
        public string TriggerType { get; set; }
        public string TriggerName { get; set; }
        /// <summary>The serialized trigger (TriggerPersistence.SerializeTrigger).</summary>
        public string TriggerDetails { get; set; }
        /// <summary>The serialized workflow association the trigger starts.</summary>
        public string WorkflowDetails { get; set; }
        public Guid InteractionID { get; set; }
        public Guid WorkflowInstanceID { get; set; }
        public int WorkflowAssociationInstanceID { get; set; }
        public Guid ActivityID { get; set; }
        public int NumberOfWaves { get; set; }
        public int? HostID { get; set; }
        public int? TriggerExecutionID { get; set; }
        public string DynamicStatus { get; set; }
        public string ScheduleStatus { get; set; }
        public bool? IsListener { get; set; }
        public bool? IsInitialized { get; set; }
        public bool? IsExpired { get; set; }
        public bool? HasCritera { get; set; }
        public bool MaintainInstancesOnTrigger { get; set; }
        public DateTime? ActivationDate { get; set; }
        /// <summary>JSON of the TriggerActivationArguments the trigger was activated with.</summary>
        public string ActivationParameters { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public DateTime? LastFired { get; set; }
        public DateTime? LastEvent { get; set; }
        public DateTime? NextTriggerTime { get; set; }
        public DateTime? NextScheduleCheck { get; set; }
        /// <summary>XML of the external trigger keys still to be registered.</summary>
        public string ExternalTriggers { get; set; }
        /// <summary>The fire thread holding the trigger, until LockExpiry.</summary>
        public Guid? LockID { get; set; }
        public DateTime? LockExpiry { get; set; }
        public bool? RequestTrigger { get; set; }
        public bool? RequestDeactivation { get; set; }
    }
}
