/*
 * Data contract that reads a custom field's id, name and type from the JSON keys id, name and
 * field_type.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model
{
    [DataContract]
    public class CustomFieldDefinition
    {
        [DataMember(Name="id")]
        public string Id { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [DataMember(Name = "field_type")]
        public string FieldType { get; set; }
    }
}
