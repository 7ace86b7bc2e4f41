using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;

/// <summary>
/// The positional parameters seed settable properties. Output order is "type" then "value", and
/// null members are omitted.
/// </summary>
[DataContract]
public record EmailContent(string Type, string Value)
{
    /// <summary>
    /// Gets the content's mime-type.
    /// </summary>
    [DataMember(Name = "type", EmitDefaultValue = false, IsRequired = false, Order = 0)]
    public string Type { get; set; } = Type;

    /// <summary>
    /// Gets the text that represents the body of the email.
    /// </summary>
    [DataMember(Name = "value", EmitDefaultValue = false, IsRequired = false, Order = 1)]
    public string Value { get; set; } = Value;
}
