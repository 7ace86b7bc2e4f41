/*
 * Data contract for an auto-reply handler entry. It has the same obj_id, ref_id, type_id,
 * display_name, parent_obj_id and eligibility_status_id shape as ObjectItem and the other handler,
 * profile and keyword group contracts.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class AutoReplyHandlerItem
    {
        /// <summary>
        /// With EmitDefaultValue false, an id of 0 or a null string is omitted on write, and a
        /// field absent on read stays 0 or null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "obj_id")]
        public long ObjectId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "display_name")]
        public string DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "type_id")]
        public string TypeId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "ref_id")]
        public long RefId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "parent_obj_id")]
        public long ParentObjectId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "eligibility_status_id")]
        public string EligibilityStatusId { get; set; }
    }
}
