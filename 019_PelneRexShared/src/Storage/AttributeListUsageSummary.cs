/*
 * Serializable summary of one attribute list: its ID, its name, how many times it is used, and
 * whether it is unused.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
   

    [DataContract]
    public class AttributeListUsageSummary
    {
        [DataMember]
        public Guid ListID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int UsageCount { get; set; }
        [DataMember]
        public bool IsUnused { get; set; }
    }
}
