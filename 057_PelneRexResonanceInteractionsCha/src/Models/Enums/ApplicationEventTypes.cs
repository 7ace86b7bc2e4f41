/*
 * Kebab-case event type values: one for each of the four handler kinds, plus one for malformed
 * batches.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Enums;

public static class ApplicationEventTypes
{
    public const string SendResult = "send-result";
    public const string LinkClick = "link-click";
    public const string InboundMessage = "inbound-message";
    public const string DeliveryStatus = "delivery-status";
    public const string MalformedBatch = "malformed-batch";
}
