namespace PelneRex.Shared.Serialization;
using System.Reflection;

/// <summary>
/// Internal representation of the serializable property (the .NET property and the custom attributes).
/// </summary>
public class SerializorPropertyInfo {
    /// <summary>
    /// The custom attributes applied to the standard .NET property.
    /// </summary>
    public SerializorProperty? SerializorInfo { get; set; }
    /// <summary>
    /// The .NET property information.
    /// </summary>
    public PropertyInfo? PropInfo { get; set; }
    /// <summary>
    /// The order the property is declared (and order to serialize).
    /// </summary>
    public int Order { get; set; }
}
