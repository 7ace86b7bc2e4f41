/*
 * Data contract for a media asset: its item id, the id of its containing folder, and its file
 * name.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class MediaAsset
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "item_id")]
        public long Id { get; set; }

        /// <summary>
        /// FolderId is read from parent_obj_id and Id from item_id, so the folder link uses the
        /// same parent field as the object listings.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "parent_obj_id")]
        public long FolderId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "filename")]
        public string Filename { get; set; }
    }
}
