/*
 * Describes open tracking as enable and substitution_tag. Both always serialize, so false is kept
 * and an unset tag is written as null.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;
[DataContract]
public record OpenTrackingSettings
{
    [DataMember(Name = "enable", EmitDefaultValue = true, IsRequired = false, Order = 0)]
    public bool Enabled { get; set; }

    [DataMember(Name = "substitution_tag", EmitDefaultValue = true, IsRequired = false, Order = 0)]
    public string? SubstitutionTag { get; set; }
}
