/*
 * Mutable record holding two 64-bit counts: invalid numbers and unsubscribes.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio;

public sealed record TwilioSendResultSummary
{
    public long InvalidNumberCount { get; set; }

    public long UnsubscribedCount { get; set; }
}
