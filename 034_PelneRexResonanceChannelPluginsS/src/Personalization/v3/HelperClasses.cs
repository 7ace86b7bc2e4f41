/*
 * Data-contract records for the tracking part of a mail request, mapped to snake_case names in a
 * fixed order.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;

[DataContract]
public record SubscriptionTrackingSettings
{
    /// <summary>
    /// EmitDefaultValue is true, so a false Enabled is still written as enable.
    /// </summary>
    [DataMember(Name = "enable", EmitDefaultValue = true, IsRequired = false, Order = 0)]
    public bool Enabled { get; set; }
}

[DataContract]
public record TrackingSettings
{
    /// <summary>
    /// Unset options stay null and, with EmitDefaultValue false, are left out of the output.
    /// </summary>
    [DataMember(Name = "open_tracking", EmitDefaultValue = false, IsRequired = false, Order = 0)]
    public OpenTrackingSettings OpenTrackingOption { get; set; }

    [DataMember(Name = "click_tracking", EmitDefaultValue = false, IsRequired = false, Order = 1)]
    public ClickTrackingSettings ClickTrackingOption { get; set; }

    [DataMember(Name = "subscription_tracking", EmitDefaultValue = false, IsRequired = false, Order = 2)]
    public SubscriptionTrackingSettings SubscriptionTrackingOption { get; set; }
}
