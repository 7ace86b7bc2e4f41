using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;

/// <summary>
/// Always serialized as "enable" then "email". Both are written even when false or null.
/// </summary>
[DataContract]
public record BccSettings
{
    /// <summary>
    /// Indicates if this setting is enabled.
    /// </summary>
    [DataMember(Name = "enable", EmitDefaultValue = true, IsRequired = false, Order = 0)]
    public bool Enabled { get; set; }

    /// <summary>
    /// The email address that you would like to receive the BCC.
    /// </summary>
    [DataMember(Name = "email", EmitDefaultValue = true, IsRequired = false, Order = 1)]
    public string? Email { get; set; }
}
