/*
 * Holds one page of published-instance search output: the matching instances, a summary across
 * them, and the page position. Both collections start non-null when an object is constructed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    [DataContract]
    public class PublishedInstancesSearchResults
    {
        [DataMember]
        public List<PublishedInstance> ResultInstances { get; set; } = new List<PublishedInstance>();
        [DataMember]
        public PublishedResults ResultsSummary { get; set; } = new PublishedResults();
        [DataMember]
        public Int32 PageNumber { get; set; }
        [DataMember]
        public Int32 TotalNumberOfPages { get; set; }
    }
}
