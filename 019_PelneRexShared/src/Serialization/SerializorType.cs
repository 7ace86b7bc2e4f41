using System;

namespace PelneRex.Shared.Serialization;

/// <summary>
/// Names a serializable type in serialized form: the element tag and the short type code.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
public class SerializorType : Attribute
{
    /// <param name="tag">The element name of the type in serialized form.</param>
    /// <param name="typeCode">The short code of the type in serialized form.</param>
    public SerializorType(string tag, string typeCode)
    {
        Tag = tag;
        TypeCode = typeCode;
    }

    public string Tag { get; }

    public string TypeCode { get; }
}
