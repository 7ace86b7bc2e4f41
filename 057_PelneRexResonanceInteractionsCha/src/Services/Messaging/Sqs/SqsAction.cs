namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Sqs;

/// <summary>
/// An SQS operation, carrying the IAM action it is authorized as.
///
/// The IAM action name is a property of the operation rather than something the caller
/// restates at the failure handler, where the two could drift. Each case is what it is
/// called; nothing is derived from the class name.
/// </summary>
public abstract record SqsAction
{
    /// <summary>
    /// The private constructor keeps the set of actions closed to the nested cases, so every action
    /// carries a known IAM name.
    /// </summary>
    private SqsAction()
    {
    }

    /// <summary>The IAM action, e.g. <c>sqs:ReceiveMessage</c>.</summary>
    public abstract string IamAction { get; }

    /// <summary>
    /// Each case fixes its IAM name as a literal, so renaming the type never changes the authorized
    /// action.
    /// </summary>
    public sealed record Receive : SqsAction
    {
        public override string IamAction => "sqs:ReceiveMessage";
    }

    public sealed record Delete : SqsAction
    {
        public override string IamAction => "sqs:DeleteMessage";
    }

    public sealed record Send : SqsAction
    {
        public override string IamAction => "sqs:SendMessage";
    }
}
