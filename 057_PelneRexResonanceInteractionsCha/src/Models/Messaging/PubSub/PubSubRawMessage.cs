using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.PubSub
{
    /// <summary>
    /// The raw body of a Google Cloud PubSub message together with its acknowledgement envelope.
    /// </summary>
    public sealed record PubSubRawMessage(
        byte[] Body,
        PubSubEnvelopeAck Envelope);
}
