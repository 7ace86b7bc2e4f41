namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The status of one run of a workflow association (one row of op_InteractionWorkflows, or the
    /// trigger row that stands before its runs), with the status of each of its activities by
    /// activity ID. Built by the WorkflowHelper status methods and sent to the client.
    /// </summary>
    [DataContract]
    public class WorkflowInfo
    {
        /// <summary>
        /// The run's instance ID; 0 for a trigger row, which stands for no run.
        /// </summary>
        [DataMember]
        public int workflowAssociationInstanceID;

        public int WorkflowAssociationInstanceID
        {
            get { return workflowAssociationInstanceID; }
            set { workflowAssociationInstanceID = value; }
        }

        [DataMember]
        public Guid WorkflowAssociationID { get; set; }

        [DataMember]
        public Guid InteractionID { get; set; }

        [DataMember]
        public string InteractionName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string AssociationName { get; set; }

        [DataMember]
        public string InitiatingUser { get; set; }

        [DataMember]
        public WorkflowInstanceStatus Status { get; set; }

        [DataMember]
        public Dictionary<Guid, IActivityInfo> ActivitiesStatus { get; set; }

        [DataMember]
        public bool IsActiveWorkflow { get; set; }

        [DataMember]
        public bool IsEditable { get; set; }

        [DataMember]
        public bool IsDeletable { get; set; }

        [DataMember]
        public bool IsSandBox { get; set; }

        [DataMember]
        public int? HostID { get; set; }

        [DataMember]
        public int? TriggerExecutionID { get; set; }

        /// <summary>
        /// When the run was started (triggered).
        /// </summary>
        [DataMember]
        public DateTime? Initialised { get; set; }

        [DataMember]
        public DateTime? LastEvent { get; set; }

        [DataMember]
        public DateTime? LastTriggerFire { get; set; }

        [DataMember]
        public DateTime? NextTriggerFire { get; set; }

        [DataMember]
        public bool HasResults { get; set; }

        /// <summary>
        /// The records the run's activities gave; read only where HasResults is set.
        /// </summary>
        [DataMember]
        public long ResultsCount { get; set; }

        /// <summary>
        /// Set for a playing audience test that still waits in the prioritization queue.
        /// </summary>
        [DataMember]
        public bool IsQueued { get; set; }

        /// <summary>
        /// What the status methods loaded for this run, kept for the methods that build on it;
        /// it stays on the server.
        /// </summary>
        [IgnoreDataMember]
        public StatusWhiteBoard SystemWhiteBoard { get; set; }

        /// <summary>
        /// The activities of the association whose channel executions are locked (in progress), so
        /// they may not be edited; filled by PlanFulfillmentHelper.
        /// </summary>
        [DataMember]
        public List<Guid> ChannelLockedActivityIDs { get; set; }

        /// <summary>
        /// The offer/channel pairs of the association locked by a running channel execution.
        /// </summary>
        [DataMember]
        public List<ChannelLockedOfferChannel> ChannelLockedOfferChannels { get; set; }
    }
}
