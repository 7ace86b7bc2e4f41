using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// The classifier's output: what kind of inbound message a body represents.
/// <see cref="Suppression"/> carries the fulfillment-state GUID from
/// <c>TwilioFulfillmentStateIds</c>, the state name and the trimmed body as activity text.
/// <see cref="Unmatched"/> means the body is not a Twilio unsubscribe/help keyword.
/// </summary>
public abstract record InboundMessageClassification
{
    /// <summary>
    /// The private constructor closes the hierarchy, so Suppression and Unmatched are the only
    /// cases a switch over this type has to handle.
    /// </summary>
    private InboundMessageClassification()
    {
    }

    /// <summary>
    /// Opt-in and help keywords are also carried as Suppression; StateId tells them apart from
    /// opt-outs.
    /// </summary>
    public sealed record Suppression(Guid StateId, string StateName, string Activity) : InboundMessageClassification;

    public sealed record Unmatched : InboundMessageClassification;

    /// <summary>
    /// Case-insensitive, trimmed exact match against the Twilio unsubscribe + help
    /// keywords (including START / YES / UNSTOP / INFO). Custom offer keywords are NOT
    /// matched here.
    /// </summary>
    public static InboundMessageClassification FromBody(string? body)
    {
        // Null, empty and whitespace-only bodies are Unmatched rather than an error, so callers
        // never get an exception for a blank reply.
        if (string.IsNullOrWhiteSpace(body))
        {
            return new Unmatched();
        }

        // The trimmed body keeps the sender's casing as activity text; only the switch key is
        // upper-cased, so " stop " matches STOP and is recorded as "stop".
        var trimmed = body.Trim();
        // Upper-casing with the invariant culture keeps the match independent of the server's
        // culture setting.
        return trimmed.ToUpperInvariant() switch
        {
            "STOP" => new Suppression(TwilioFulfillmentStateIds.Stop, "Stop", trimmed),
            "STOPALL" => new Suppression(TwilioFulfillmentStateIds.StopAll, "StopAll", trimmed),
            "UNSUBSCRIBE" => new Suppression(TwilioFulfillmentStateIds.Unsubscribe, "Unsubscribe", trimmed),
            "CANCEL" => new Suppression(TwilioFulfillmentStateIds.Cancel, "Cancel", trimmed),
            "END" => new Suppression(TwilioFulfillmentStateIds.End, "End", trimmed),
            "REVOKE" => new Suppression(TwilioFulfillmentStateIds.Revoke, "Revoke", trimmed),
            "OPTOUT" => new Suppression(TwilioFulfillmentStateIds.OptOut, "OptOut", trimmed),
            "QUIT" => new Suppression(TwilioFulfillmentStateIds.Quit, "Quit", trimmed),
            "START" => new Suppression(TwilioFulfillmentStateIds.Start, "Start", trimmed),
            "YES" => new Suppression(TwilioFulfillmentStateIds.Yes, "Yes", trimmed),
            "UNSTOP" => new Suppression(TwilioFulfillmentStateIds.Unstop, "Unstop", trimmed),
            "HELP" => new Suppression(TwilioFulfillmentStateIds.Help, "Help", trimmed),
            "INFO" => new Suppression(TwilioFulfillmentStateIds.Info, "Info", trimmed),
            _ => new Unmatched(),
        };
    }
}
