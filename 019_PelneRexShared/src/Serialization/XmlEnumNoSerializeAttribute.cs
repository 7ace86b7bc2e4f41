using System;

namespace PelneRex.Shared.Serialization;

/// <summary>
/// Marks an enum member that is not to be written.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class XmlEnumNoSerializeAttribute : Attribute
{
}
