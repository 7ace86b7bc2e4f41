/*
 * Data contract for a batch import folder: its id from obj_id, its parent's id and its display
 * name.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    public class BatchImportFolder
    {

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "obj_id")]
        public long FolderId { get; set; }

        /// <summary>
        /// A parent_obj_id missing from the response deserializes as 0.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "parent_obj_id")]
        public long ParentObjectId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "display_name")]
        public string DisplayName { get; set; }
  
    }
}
