namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Runtime.Serialization;
    using PelneRex.Resonance.Process.Base.ProcessInstance;

    /// <summary>
    /// The status of one data workflow (a dataflow activity's run, one row of op_DataWorkflows), as
    /// WorkflowHelper.GetDataFlowStatusSummary reads it.
    /// </summary>
    [DataContract]
    public class DataflowStatusSummary
    {
        /// <summary>
        /// The dataflow activity (process association) the data workflow runs.
        /// </summary>
        [DataMember]
        public Guid ActivityID { get; set; }

        [DataMember]
        public int WorkflowAssociationInstanceID { get; set; }

        [DataMember]
        public Guid ProcessID { get; set; }

        [DataMember]
        public string ProcessName { get; set; }

        [DataMember]
        public WorkflowInstanceStatus DataflowStatus { get; set; }

        [DataMember]
        public bool IsInteractive { get; set; }

        [DataMember]
        public bool IsSandBox { get; set; }

        [DataMember]
        public string CurrentActivity { get; set; }

        [DataMember]
        public int? DataflowReferenceNo { get; set; }

        [DataMember]
        public DateTime Initialised { get; set; }

        [DataMember]
        public DateTime LastEvent { get; set; }

        [DataMember]
        public bool HasAssets { get; set; }

        [DataMember]
        public bool HasResults { get; set; }

        [DataMember]
        public long ResultsCount { get; set; }

        [DataMember]
        public long ControlCount { get; set; }

        [DataMember]
        public int? OfferExecutionID { get; set; }

        /// <summary>
        /// The interaction the data workflow belongs to.
        /// </summary>
        [DataMember]
        public Guid InteractionID { get; set; }

        /// <summary>
        /// The host (execution service) running the data workflow, if any.
        /// </summary>
        [DataMember]
        public int? HostID { get; set; }

        /// <summary>
        /// The block of the process the data workflow is in.
        /// </summary>
        [DataMember]
        public string ActiveBlock { get; set; }

        /// <summary>
        /// The user who started the data workflow.
        /// </summary>
        [DataMember]
        public string InitiatingUser { get; set; }

        /// <summary>
        /// The process instance's own state as stored (DataflowStatus is the status derived from it).
        /// </summary>
        [DataMember]
        public string DataflowInternalStatus { get; set; }

        /// <summary>
        /// The run's stored results; only read when the caller asks for them.
        /// </summary>
        [DataMember]
        public InstanceResults Results { get; set; }
    }
}
