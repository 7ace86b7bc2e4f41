/*
 * Holds one system message with its display window, sender and send date. Client lookup rows pair
 * it with client ids, and suppress rows pair it with user ids, both keyed by MessageID.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaSystemMessages
    {
        public int MessageID { get; set; }
        public string Message { get; set; }
        public DateTime MessageStartDate { get; set; }
        public DateTime MessageEndDate { get; set; }
        public bool ApplyToAllClients { get; set; }
        public string SenderUserName { get; set; }
        public DateTime SendDate { get; set; }

        public List<NortaliaSystemMessagesClientLookup> NortaliaSystemMessagesClientLookups { get; set; }
        public List<NortaliaSystemMessagesSuppress> NortaliaSystemMessagesSuppress { get; set; }
    }
}
