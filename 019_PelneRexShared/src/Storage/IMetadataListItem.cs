/*
 * Holds a current and a default value, an override flag, an optional system variable value, and a
 * data type callers can read but not set.
 */
using PelneRex.Shared.Serialization;
using System.ComponentModel;

namespace PelneRex.Shared.Storage;

/// <summary>
/// Defines a single metadata column
/// </summary>
public interface IMetadataListItem : ISerializor
{
    object? Value { get; set; }
    object? DefaultValue { get; set; }
    bool IsOverridden { get; set; }
    
    MetaItemDataType MetaItemDataType { get; }
    string? SystemVariableValue { get; set; }
}
