/*
 * Models the outcome of building an SMS send event as a closed set of cases: success carrying the
 * event, or one of several failure reasons.
 */
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

public abstract record BuildSmsSendEventResult
{
    /// <summary>
    /// Only the nested records can reach this private constructor, so no type outside this record
    /// can add another case.
    /// </summary>
    private BuildSmsSendEventResult() { }

    public sealed record Success(SmsSendEvent SmsSendEvent) : BuildSmsSendEventResult;

    public sealed record InvalidNumber : BuildSmsSendEventResult;

    public sealed record Unsubscribed : BuildSmsSendEventResult;

    public sealed record InvalidIdempotencyKey : BuildSmsSendEventResult;

    public sealed record TooManyMediaUrls(int Count) : BuildSmsSendEventResult;
}
