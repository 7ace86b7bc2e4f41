using PelneRex.Resonance.Process.Base;
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Result record for one offer instance. Only ExecutionTimestampUTC is serialized.
    /// </summary>
    [DataContract]
    public class OfferInstanceResult
    {
        /// <summary>
        /// ID of the workflow audience instance
        /// </summary>
        [DataMember]
        public int WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// FileID of the audience file
        /// </summary>
        [DataMember]
        public Guid OfferFileID { get; set; }

        /// <summary>
        /// ID of the activity
        /// </summary>
        [DataMember]
        public Guid? ActivityID { get; set; }

        /// <summary>
        /// Name of the offer instance
        /// </summary>
        [DataMember]
        public string ActivityName { get; set; }

        /// <summary>
        /// Major version number of the audience
        /// </summary>
        [DataMember]
        public int FileVersionMajor { get; set; }

        /// <summary>
        /// Minor version number of the audience
        /// </summary>
        [DataMember]
        public int FileVersionMinor { get; set; }

        /// <summary>
        /// Timestamp of the execution
        /// </summary>
        [DataMember]
        public DateTime ExecutionTimestampUTC { get; set; }

        /// <summary>
        /// Not a data member; the getter converts the stored UTC value to local time, and the
        /// setter converts a local value back to UTC.
        /// </summary>
        public DateTime ExecutionTimestamp { get { return ExecutionTimestampUTC.ToLocalTime(); } set { ExecutionTimestampUTC = value.ToUniversalTime(); } }

        /// <summary>
        /// Execution result of the offer instance
        /// </summary>
        [DataMember]
        public Base.ProcessInstance.ResultSet OfferCounts { get; set; }


        /// <summary>
        /// ID of the parent interaction
        /// </summary>
        [DataMember]
        public Guid InteractionID { get; set; }

        /// <summary>
        /// Name of the parent interaction
        /// </summary>
        [DataMember]
        public string InteractionName { get; set; }

        /// <summary>
        /// The Workflow Association's Type
        /// </summary>
        [DataMember]
        public string WorkflowType { get; set; }

        /// <summary>
        /// Total number of records in the audience output
        /// </summary>
        [DataMember]
        public long InstanceOutputCount { get; set; }
    }
}
