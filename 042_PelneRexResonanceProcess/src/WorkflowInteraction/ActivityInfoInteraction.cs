namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using PelneRex.Resonance.Process.Base.ProcessInstance;

    /// <summary>
    /// The status of an activity that runs a dataflow or an action (or an operational trigger):
    /// what it produced, read from its data workflow or its action instances.
    /// </summary>
    [DataContract]
    public class ActivityInfoInteraction : ActivityInfo
    {
        [DataMember]
        public bool HasLog { get; set; }

        [DataMember]
        public bool HasResults { get; set; }

        [DataMember]
        public bool HasAssets { get; set; }

        /// <summary>
        /// The records the activity gave; -1 for an action that has run without results.
        /// </summary>
        [DataMember]
        public long ResultsCount { get; set; }

        /// <summary>
        /// The records of ResultsCount that went to the global control group.
        /// </summary>
        [DataMember]
        public long ControlCount { get; set; }

        /// <summary>
        /// The activity's current step, as its instance reports it.
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public int? DataflowReferenceNo { get; set; }

        [DataMember]
        public int? OfferExecutionID { get; set; }

        [DataMember]
        public InstanceResults Results { get; set; }

        /// <summary>
        /// The IDs of the action activities embedded in this dataflow activity.
        /// </summary>
        [DataMember]
        public List<Guid> ChildActions { get; set; } = new List<Guid>();

        [DataMember]
        public bool IsChildAction { get; set; }

        /// <summary>
        /// Set for activities whose results count as the workflow's fulfillment.
        /// </summary>
        [DataMember]
        public bool IsFulfillment { get; set; }

        /// <summary>
        /// Set for dataflow activities that have a dataflow template (the client offers the
        /// template's results only then).
        /// </summary>
        [DataMember]
        public bool HasDataflowTemplateAssociation { get; set; }
    }
}
