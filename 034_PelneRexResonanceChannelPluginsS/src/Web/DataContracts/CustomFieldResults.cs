/*
 * Returns field definitions in two lists, custom_fields and reserved_fields, which share the
 * CustomFieldDefinition shape.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class CustomFieldResults
{
    [DataMember(Name = "custom_fields")]
    public List<CustomFieldDefinition> CustomFields { get; set; }
    
    [DataMember(Name = "reserved_fields")]
    public List<CustomFieldDefinition> ReservedFields { get; set; }
}
