/*
 * One access-control entry of a storage object, with its id, entity and role. Null members are
 * left out when serialized.
 */
using System.Runtime.Serialization;

namespace PelneRex.Google.Shared.GoogleCloudStorage;

[DataContract]
public record ObjectAccessControl
{
    [DataMember(Name = "id", EmitDefaultValue = false, Order = 0)]
    public string? ID { get; set; }

    [DataMember(Name = "entity", EmitDefaultValue = false, Order = 1)]
    public string? Entity { get; set; }

    [DataMember(Name = "role", EmitDefaultValue = false, Order = 2)]
    public string? Role { get; set; }
}
