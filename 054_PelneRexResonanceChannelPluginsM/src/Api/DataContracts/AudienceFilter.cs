/*
 * Data contract for one audience filter entry, keyed by its object id and carrying a separate
 * reference id, a parent object id, a display name and a type code.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class AudienceFilter
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "obj_id")]
        public long Id { get; set; }

        /// <summary>
        /// FilterId is read from ref_id, not from obj_id, which goes to Id.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "ref_id")]
        public long FilterId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "parent_obj_id")]
        public long ParentObjectId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "display_name")]
        public string DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "type_id")]
        public string FilterType { get; set; }
    }
}
