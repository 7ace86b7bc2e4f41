/*
 * Serializable link row pairing a role ID with a group ID, one row per pair.
 */
using PelneRex.Shared.DataModels;
using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Security
{
    [DataContract]
    public class RolesInGroups
    {
        [DataMember]
        public Guid RoleID { get; set; }
        [DataMember]
        public Guid GroupID { get; set; }
    }
}
