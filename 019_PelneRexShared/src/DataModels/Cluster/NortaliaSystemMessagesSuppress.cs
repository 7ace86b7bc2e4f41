/*
 * Pairs a user id with a message id, with a link back to the message.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaSystemMessagesSuppress
    {
        public int MessageID { get; set; }
        public Guid UserID { get; set; }

        public NortaliaSystemMessages NortaliaSystemMessages { get; set; }
    }
}
