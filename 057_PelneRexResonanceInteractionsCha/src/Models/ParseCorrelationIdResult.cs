namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models;

/// <summary>
/// The outcome of parsing a correlation identifier. A malformed value is a result, not an error.
/// </summary>
public abstract record ParseCorrelationIdResult
{
    /// <summary>The correlation id that was parsed.</summary>
    public sealed record Parsed(CorrelationId Value) : ParseCorrelationIdResult;

    /// <summary>The value was not a well-formed correlation id.</summary>
    public sealed record Malformed() : ParseCorrelationIdResult;
}
