/*
 * Serializable link row pairing a group ID with a permission name, one row per pair.
 */
using PelneRex.Shared.DataModels;
using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Security
{
    [DataContract]
    public class PermissionsInGroup
    {
        [DataMember]
        public Guid GroupID { get; set; }
        [DataMember]
        public string PermissionName { get; set; }
    }
}
