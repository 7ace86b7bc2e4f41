/*
 * Serializable pair of node and hierarchy IDs used to filter searches by organization node.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    [DataContract]
    public class OrganizationNodeSearchItem
    {
        [DataMember]
        public Guid NodeID { get; set; }

        [DataMember]
        public Guid HierarchyID { get; set; }
    }
}
