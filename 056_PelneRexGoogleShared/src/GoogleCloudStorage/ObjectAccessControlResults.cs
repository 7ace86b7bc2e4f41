/*
 * Holds the "items" array of access-control entries; it is null when absent.
 */
using System.Runtime.Serialization;

namespace PelneRex.Google.Shared.GoogleCloudStorage;

[DataContract]
public class ObjectAccessControlResults
{
    [DataMember(Name = "items", EmitDefaultValue = false, Order = 0)]
    public ObjectAccessControl[]? ObjectAccessControls { get; set; }
}
