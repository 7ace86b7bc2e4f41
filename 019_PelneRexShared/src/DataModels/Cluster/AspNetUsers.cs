using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// A user account of the cluster's identity store (table AspNetUsers), with the sign-in and
    /// activity details the security layer maps to User.
    /// </summary>
    public class AspNetUsers
    {
        public Guid UserID { get; set; }
        public string UserName { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public bool EmailConfirmed { get; set; }
        public string NotificationEmail { get; set; }
        public string PasswordHash { get; set; }
        public string PhoneNumber { get; set; }
        public bool PhoneNumberConfirmed { get; set; }
        public bool IsApproved { get; set; }
        public bool IsClusterAdmin { get; set; }
        public bool LockoutEnabled { get; set; }
        public DateTimeOffset? LockoutEnd { get; set; }
        public int AccessFailedCount { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime LastActivityDate { get; set; }
        public DateTime LastLoginDate { get; set; }
        public byte[] ProfileImage { get; set; }
        public List<NortaliaUsersInClient> NortaliaUsersInClient { get; set; }
    }
}
