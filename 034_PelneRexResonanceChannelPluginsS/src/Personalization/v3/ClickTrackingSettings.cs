using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;

/// <summary>
/// "enable" is always written, including when it is false.
/// </summary>
[DataContract]
public record ClickTrackingSettings
{
    /// <summary>
    /// Indicates if this setting is enabled.
    /// </summary>
    [DataMember(Name = "enable", EmitDefaultValue = true, IsRequired = false, Order = 0)]
    public bool Enabled { get; set; }
}
