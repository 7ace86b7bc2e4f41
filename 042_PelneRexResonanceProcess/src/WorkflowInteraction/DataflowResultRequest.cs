namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System.Runtime.Serialization;
    using System.Xml.Linq;
    using PelneRex.Resonance.Process.Base.ProcessInstance;

    /// <summary>
    /// The answer of WorkflowHelper.GetDataflowResultRequest: the parts of one dataflow activity's
    /// run that its DataflowResultRequestParameters asked for (a part not asked for, or not found,
    /// stays null).
    /// </summary>
    [DataContract]
    public class DataflowResultRequest
    {
        /// <summary>
        /// The dataflow the run executes.
        /// </summary>
        [DataMember]
        public XElement DataflowTemplateXML { get; set; }

        [DataMember]
        public DataflowStatusSummary DataflowStatusSummary { get; set; }

        [DataMember]
        public InstanceResults ActivityResults { get; set; }

        /// <summary>
        /// Set when the dataflow inherits the outputs of another dataflow activity of the run,
        /// whose dataflow is then in InheritedDataflowTemplateXML.
        /// </summary>
        [DataMember]
        public bool IsInheritingOutputs { get; set; }

        [DataMember]
        public XElement InheritedDataflowTemplateXML { get; set; }
    }
}
