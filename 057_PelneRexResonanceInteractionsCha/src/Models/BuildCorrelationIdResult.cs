/*
 * Models the outcome of building a correlation ID as either a success carrying the value or a bare
 * failure.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models;

public abstract record BuildCorrelationIdResult
{
    public sealed record Success(CorrelationId Value) : BuildCorrelationIdResult;

    public sealed record Failure : BuildCorrelationIdResult;
}
