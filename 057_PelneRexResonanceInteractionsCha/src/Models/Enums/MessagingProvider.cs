/*
 * Messaging provider keys held as string constants rather than enum members.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Enums;

public static class MessagingProvider
{
    public const string EventHub = "EventHub";
    public const string SnsSqs = "SnsSqs";
    public const string PubSub = "PubSub";
}
