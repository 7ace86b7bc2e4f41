using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Shared.Events;
using PelneRex.Shared.Storage;
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Result record for one audience run. Only the UTC timestamps are serialized; the local-time
    /// properties convert on every get and set.
    /// </summary>
    [DataContract]
    public class AudienceResults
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
        public Guid AudienceFileID { get; set; }

        /// <summary>
        /// ID of the activity
        /// </summary>
        [DataMember]
        public Guid? ActivityID { get; set; }

        /// <summary>
        /// Name of the audience activity
        /// </summary>
        [DataMember]
        public string ActivityName { get; set; }

        /// <summary>
        /// Timestamp of the audience workflow association (UTC)
        /// </summary>
        [DataMember]
        public DateTime TriggeredTimestampUTC { get; set; }

        /// <summary>
        /// Timestamp of the last activity (UTC)
        /// </summary>
        [DataMember]
        public DateTime LastEventTimestampUTC { get; set; }

        /// <summary>
        /// Timestamp of the audience workflow association (local)
        /// </summary>
        public DateTime TriggeredTimestamp { get { return TriggeredTimestampUTC.ToLocalTime(); } set { TriggeredTimestampUTC = value.ToUniversalTime(); } }

        /// <summary>
        /// Timestamp of the last activity (local)
        /// </summary>
        public DateTime LastEventTimestamp { get { return LastEventTimestampUTC.ToLocalTime(); } set { LastEventTimestampUTC = value.ToUniversalTime(); } }

        /// <summary>
        /// Execution result of the workflow 
        /// </summary>
        [DataMember]
        public Base.ProcessInstance.ResultSet OutputCounts { get; set; }


        /// <summary>
        /// ID of the parent interaction
        /// </summary>
        [DataMember]
        public Guid? InteractionID { get; set; }

        /// <summary>
        /// Name of the parent interaction
        /// </summary>
        [DataMember]
        public string InteractionName { get; set; }

        /// <summary>
        /// Execution type of the interaction
        /// </summary>
        [DataMember]
        public AudienceExecutionType ExecutionType { get; set; }

        /// <summary>
        /// Total number of records in the audience output
        /// </summary>
        [DataMember]
        public long AudienceOutputCount { get; set; }

        /// <summary>
        /// Total count of the universe entity (customers)
        /// </summary>
        [DataMember]
        public long UniverseCount { get; set; }
    }
}
