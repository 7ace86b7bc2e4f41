using System.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.PubSub
{
    /// <summary>
    /// Identifies a Google Cloud PubSub message by its acknowledgement ID and the subscription it was pulled from.
    /// </summary>
    public sealed record PubSubMessageHandle(
        string AckId,
        string SubscriptionName);
}
