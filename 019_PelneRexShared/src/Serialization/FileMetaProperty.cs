using System;

namespace PelneRex.Shared.Serialization;

/// <summary>
/// Marks a property whose value is written to the file meta data ("fileMeta" element) of the
/// serialized object, so it can be shown and searched without loading the whole object.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class FileMetaProperty : Attribute
{
    /// <param name="description">The name shown for the value (and used as its search field name).</param>
    /// <param name="attributeName">The name of the value in the file meta XML.</param>
    public FileMetaProperty(string description, string attributeName)
    {
        Description = description;
        AttributeName = attributeName;
    }

    public string? Description { get; set; }

    public string? AttributeName { get; set; }

    /// <summary>
    /// Indicates whether the value is stored as UTC time.
    /// </summary>
    public bool PerformUTCDataConversion { get; set; } = false;
}
