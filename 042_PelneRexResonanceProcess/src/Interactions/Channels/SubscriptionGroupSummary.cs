/*
 * Holds a serializable data-contract record with the ID, name, description, creation date and
 * extra text of a subscription group, as returned by GetActiveSubscriptionGroups.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    [DataContract]
    public class SubscriptionGroupSummary
    {
        [DataMember]
        public String SubscriptionGroupID { get; set; }
        [DataMember]
        public String Name { get; set; }
        [DataMember]
        public String Description { get; set; }
        [DataMember]
        public DateTime DateCreated { get; set; }
        [DataMember]
        public string CustomInfo { get; set; }
    }
}
