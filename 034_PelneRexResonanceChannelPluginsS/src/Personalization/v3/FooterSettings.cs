using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;

/// <summary>
///  This allows you to insert content at the bottom of your email messages.
/// https://docs.sendgrid.com/ui/sending-email/footers
/// </summary>
[DataContract]
public record FooterSettings
{
    /// <summary>
    /// Indicates if this setting is enabled.
    /// </summary>
    [DataMember(Name = "enable", EmitDefaultValue = true, IsRequired = false, Order = 0)]
    public bool Enabled { get; set; }

    /// <summary>
    /// Unlike the address types, text and html are written as null when unset. A serialized footer
    /// therefore always carries all three keys.
    /// </summary>
    [DataMember(Name = "text", EmitDefaultValue = true, IsRequired = false, Order = 1)]
    public string? Text { get; set; }

    [DataMember(Name = "html", EmitDefaultValue = true, IsRequired = false, Order = 2)]
    public string? Html { get; set; }
}
