/*
 * Maps the JSON fields of a Cloud Storage bucket to properties by DataMember name, so "name" lands
 * in BucketName and "id" lands in ID. Both times stay as raw strings, and EmitDefaultValue=false
 * drops null fields on write.
 */
using System.Runtime.Serialization;

namespace PelneRex.Google.Shared.GoogleCloudStorage;

[DataContract]
public record Bucket
{
    [DataMember(Name = "id", EmitDefaultValue = false, Order = 0)]
    public string? ID { get; set; }

    [DataMember(Name = "selfLink", EmitDefaultValue = false, Order = 1)]
    public string? SelfLink { get; set; }

    [DataMember(Name = "projectNumber", EmitDefaultValue = false, Order = 2)]
    public string? ProjectNumber { get; set; }

    [DataMember(Name = "name", EmitDefaultValue = false, Order = 3)]
    public string? BucketName { get; set; }

    [DataMember(Name = "timeCreated", EmitDefaultValue = false, Order = 4)]
    public string? TimeCreated { get; set; }

    [DataMember(Name = "updated", EmitDefaultValue = false, Order = 5)]
    public string? Updated { get; set; }
}
