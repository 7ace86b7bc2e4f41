/*
 * Choices for a copy that meets a modified existing file, written to JSON by name.
 */
using System.Text.Json.Serialization;

namespace PelneRex.Shared.Storage;

[JsonConverter(typeof(JsonStringEnumConverter<ModifiedFileExistsBehavior>))]
public enum ModifiedFileExistsBehavior
{
    CancelCopy,
    OverwriteDestinationCopy,
    UseDestinationCopy,
}
