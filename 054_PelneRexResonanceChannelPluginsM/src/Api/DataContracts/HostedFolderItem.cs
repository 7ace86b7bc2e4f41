/*
 * Data contract for a hosted folder entry holding only an id and a name. Default values are
 * omitted when serialized.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    public class HostedFolderItem
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "id")]
        public long Id { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "name")]
        public string Name { get; set; }
    }
}
