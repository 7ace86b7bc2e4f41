/*
 * Pairs a client id with a message id, linking one message to one client.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaSystemMessagesClientLookup
    {
        public Guid ClientID { get; set; }
        public int MessageID { get; set; }

        public NortaliaSystemMessages NortaliaSystemMessages { get; set; }
    }
}
