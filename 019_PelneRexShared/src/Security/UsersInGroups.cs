/*
 * Serializable link row pairing a user ID with a group ID, one row per pair.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Security
{
    [DataContract]
    public class UsersInGroups
    {
        [DataMember]
        public Guid UserID { get; set; }
        [DataMember]
        public Guid GroupID { get; set; }
    }
}
