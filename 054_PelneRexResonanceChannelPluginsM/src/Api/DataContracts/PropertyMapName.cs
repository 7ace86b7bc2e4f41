/*
 * Data contract for a property map listing entry, using the common object-listing fields.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class PropertyMapName
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "obj_id")]
        public long ObjectId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "display_name")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Here Id is read from ref_id, while obj_id goes to ObjectId. This is the reverse of
        /// ObjectItem, where Id is obj_id.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "ref_id")]
        public long Id { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "parent_obj_id")]
        public long ParentObjectId { get; set; }

        /// <summary>
        /// Status is read from eligibility_status_id.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "eligibility_status_id")]
        public string Status { get; set; }
    }
}
