/*
 * A Proceed-or-Cancel answer, written to and read from JSON by name.
 */
using System.Text.Json.Serialization;

namespace PelneRex.Shared.Storage;

[JsonConverter(typeof(JsonStringEnumConverter<FilesExistResult>))]
public enum FilesExistResult
{
    Proceed,
    Cancel
}
