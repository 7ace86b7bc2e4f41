using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.PubSub;

/// <summary>
/// Carries a classified <see cref="PubSubFailure"/> through <c>Exception</c>-based signatures so
/// the outcome type is not lost.
/// </summary>
internal sealed class PubSubFailureException : Exception
{
    public PubSubFailureException(PubSubFailure failure)
        : base(failure.Describe(), failure.Cause)
    {
        Failure = failure;
    }

    /// <summary>
    /// The classified outcome; its Describe gives the operator-facing sentence.
    /// </summary>
    public PubSubFailure Failure { get; }
}
