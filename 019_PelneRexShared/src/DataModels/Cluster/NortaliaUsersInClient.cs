/*
 * Joins a user to a client by their ids, with links to the client and the AspNetUsers record.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaUsersInClient
    {
        public Guid UserID { get; set; }
        public Guid ClientID { get; set; }

        public NortaliaClients NortaliaClient { get; set; }
        public AspNetUsers AspNetUser { get; set; }
    }
}
