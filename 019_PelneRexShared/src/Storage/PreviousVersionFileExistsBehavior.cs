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
    /// <summary>Import over an older version (the incoming file is the newer one): the older one is overwritten.</summary>
    NewVersionMustBeNewer
}
