/*
 * Pairs a raw byte body with the SqsEnvelopeAck tracking its message.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Sqs;

public sealed record SqsRawMessage(byte[] Body, SqsEnvelopeAck Envelope);
