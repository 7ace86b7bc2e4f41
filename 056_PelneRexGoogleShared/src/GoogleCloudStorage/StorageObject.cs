/*
 * Metadata of one Cloud Storage object read from JSON, including its id, links, name, content type
 * and timestamps.
 */
using System.Runtime.Serialization;

namespace PelneRex.Google.Shared.GoogleCloudStorage;

[DataContract]
public class StorageObject
{
    [DataMember(Name = "id", EmitDefaultValue = false, Order = 0)]
    public string? ID { get; set; }

    [DataMember(Name = "selfLink", EmitDefaultValue = false, Order = 1)]
    public string? SelfLink { get; set; }

    [DataMember(Name = "name", EmitDefaultValue = false, Order = 2)]
    public string? ObjectName { get; set; }

    [DataMember(Name = "contentType", EmitDefaultValue = false, Order = 3)]
    public string? ContentType { get; set; }

    /// <summary>
    /// Both timestamps are kept as the raw strings received, so callers parse them as needed.
    /// </summary>
    [DataMember(Name = "timeCreated", EmitDefaultValue = false, Order = 4)]
    public string? TimeCreated { get; set; }

    [DataMember(Name = "updated", EmitDefaultValue = false, Order = 5)]
    public string? Updated { get; set; }

    [DataMember(Name = "mediaLink", EmitDefaultValue = false, Order = 6)]
    public string? MediaLink { get; set; }

    /// <summary>
    /// Because EmitDefaultValue is false, a false value is omitted when serialized, and a missing
    /// field reads back as false.
    /// </summary>
    [DataMember(Name = "isPubliclyAccessible", EmitDefaultValue = false, Order = 7)]
    public bool IsPubliclyAccessible { get; set; }
}
