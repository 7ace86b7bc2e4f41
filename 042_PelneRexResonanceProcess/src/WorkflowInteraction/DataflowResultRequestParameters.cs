namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Asks WorkflowHelper.GetDataflowResultRequest for what the client shows of one dataflow
    /// activity's run: the flags choose which parts are read.
    /// </summary>
    [DataContract]
    public class DataflowResultRequestParameters
    {
        [DataMember]
        public int WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// The dataflow activity (process association) of the run.
        /// </summary>
        [DataMember]
        public Guid ActivityID { get; set; }

        [DataMember]
        public bool IsDataflowTemplateRequired { get; set; }

        [DataMember]
        public bool IsDataflowStatusSummaryRequired { get; set; }

        [DataMember]
        public bool AreActivityResultsRequired { get; set; }
    }
}
