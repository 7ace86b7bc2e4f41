/*
 * Mutable record carrying a message identifier, an optional send time and two boolean status
 * flags.
 */
using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio;

public sealed record TwilioSendMessageResult
{
    public string MessageId { get; set; }

    public DateTime? DateSent { get; set; }

    public bool IsInvalidNumber { get; set; }

    public bool IsUnsubscribed { get; set; }
}
