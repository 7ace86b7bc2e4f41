using System;

namespace PelneRex.Shared.Serialization;

/// <summary>
/// Marks an enum member with a name it was stored under before a rename.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public sealed class XmlEnumRemapValueAttribute : Attribute
{
    public XmlEnumRemapValueAttribute(string value)
    {
        Value = value;
    }

    /// <summary>The stored name that maps to this member.</summary>
    public string Value { get; }
}
