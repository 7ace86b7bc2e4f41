/*
 * Holds one error entry: the JSON "field" member goes into Name and "message" into Message, and
 * null values are left out when writing.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public record APIVersion3Error
{
    [DataMember(Name = "field", EmitDefaultValue = false, IsRequired = false, Order = 0)]
    public string Name { get; set; }
    [DataMember(Name = "message", EmitDefaultValue = false, IsRequired = false, Order = 1)]
    public string? Message { get; set; }
}
