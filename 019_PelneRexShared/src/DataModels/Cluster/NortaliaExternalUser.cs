/*
 * Holds a user's id and name, last activity and login times, and whether the user is a cluster
 * administrator.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaExternalUser
    {
        public Guid UserID { get; set; }
        public string UserName { get; set; }
        public DateTime LastActivityDate { get; set; }
        public DateTime LastLoginDate { get; set; }
        public bool IsClusterAdmin { get; set; }
    }
}
