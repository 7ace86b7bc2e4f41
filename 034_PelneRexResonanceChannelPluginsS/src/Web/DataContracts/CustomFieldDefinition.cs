/*
 * Describes one custom field by its id, name and field type, each kept as a raw string.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class CustomFieldDefinition
{
    [DataMember(Name = "id")]
    public string Id { get; set; }

    [DataMember(Name = "name")]
    public string Name { get; set; }

    [DataMember(Name = "field_type")]
    public string FieldType { get; set; }
}
