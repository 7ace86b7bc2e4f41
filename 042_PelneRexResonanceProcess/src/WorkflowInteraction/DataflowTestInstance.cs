namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// One test run of a dataflow's workflow association, as WorkflowHelper.GetDataflowTestInstances
    /// lists them (newest first).
    /// </summary>
    [DataContract]
    public class DataflowTestInstance
    {
        [DataMember]
        public Guid WorkflowAssociationID { get; set; }

        [DataMember]
        public int WorkflowAssociationInstanceID { get; set; }

        [DataMember]
        public DateTime InitializedDate { get; set; }

        /// <summary>
        /// The status of the run's first dataflow; NotStarted when it has none.
        /// </summary>
        [DataMember]
        public WorkflowInstanceStatus Status { get; set; }

        [DataMember]
        public int? DataflowReferenceNo { get; set; }
    }
}
