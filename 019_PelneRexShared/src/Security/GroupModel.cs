/*
 * Data contract pairing a group's identifier with its name.
 */
using System.Runtime.Serialization;

namespace PelneRex.Shared.Security
{
    [DataContract]
    public class GroupModel
    {
        [DataMember]
        public Guid GroupID { get; set; }

        [DataMember]
        public string GroupName { get; set; } = null!;
    }
}
