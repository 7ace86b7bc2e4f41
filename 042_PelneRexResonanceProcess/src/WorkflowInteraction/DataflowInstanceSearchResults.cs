namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// One page of the data workflow search: the status of each data workflow found, and the
    /// number of pages of the whole search.
    /// </summary>
    [DataContract]
    public class DataflowInstanceSearchResults
    {
        [DataMember]
        public List<DataflowStatusSummary> Results { get; set; } = new List<DataflowStatusSummary>();

        [DataMember]
        public int NumberOfPages { get; set; }
    }
}
