using System.Text.Json.Serialization;

namespace PelneRex.Shared.Storage;

/// <summary>
/// Serialized as names, so renaming a member breaks stored JSON.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PreviousVersionFileExistsBehavior>))]
public enum PreviousVersionFileExistsBehavior
{
    CancelCopy,
    OverwriteDestinationCopy,
    /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
    NewVersionMustBeNewer,
    IgnorePreviousVersion
}
