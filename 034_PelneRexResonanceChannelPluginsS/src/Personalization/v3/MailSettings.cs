/*
 * Holds the mail_settings JSON object with bcc, footer and sandbox_mode entries, each left out
 * while null, and defines the sandbox flag type.
 */
using System.Runtime.Serialization;
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;

[System.Runtime.Serialization.DataContract]
public record MailSettings
{
    [DataMember(Name = "bcc", EmitDefaultValue = false, IsRequired = false, Order = 0)]
    public BccSettings? BccOption { get; set; }

    [DataMember(Name = "footer", EmitDefaultValue = false, IsRequired = false, Order = 1)]
    public FooterSettings? Footer { get; set; }

    [DataMember(Name = "sandbox_mode", EmitDefaultValue = false, IsRequired = false, Order = 2)]
    public SandBoxModeSettings? SandBoxMode { get; set; }
}

[DataContract]
public class SandBoxModeSettings
{
    /// <summary>
    /// Because EmitDefaultValue is true, false is written as "enable": false instead of being
    /// dropped.
    /// </summary>
    [DataMember(Name = "enable", EmitDefaultValue = true, IsRequired = false, Order = 0)]
    public bool Enabled { get; set; } = default!;
}
