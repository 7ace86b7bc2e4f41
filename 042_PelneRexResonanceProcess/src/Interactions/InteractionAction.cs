namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// Defines the <see cref="eFulfillmentStateType" />.
    /// </summary>
    public enum eFulfillmentStateType
    {
        /// <summary>
        /// Defines the TransitionalState.
        /// </summary>
        TransitionalState,

        /// <summary>
        /// Defines the PositiveEndState.
        /// </summary>
        PositiveEndState,

        /// <summary>
        /// Defines the NegativeEndState.
        /// </summary>
        NegativeEndState,
        // The names the Eloqua channel (010) gives these states.
        Initial = TransitionalState,
        Positive = PositiveEndState,
        Negative = NegativeEndState,
        // The channels' own words for these states (ExactTarget, LuxSci, Twilio): where a state comes
        // from, or how its message fared, and so the end it stands for.
        FromContact = PositiveEndState,
        FromContactLink = PositiveEndState,
        FromChannel = NegativeEndState,
        Opt_Out = NegativeEndState,
        Delivery = PositiveEndState,
        Open = PositiveEndState,
        NotDelivered = NegativeEndState,
        Terminal = PositiveEndState,
        Failed = NegativeEndState,
        NotFailed = TransitionalState,
        // Those of EmailDataTransfer, Marigold, Acoustic, SendGrid and Azure push.
        Unique = PositiveEndState,
        Mutable = TransitionalState,
        NonMutable = NegativeEndState,
        Intermediate = TransitionalState,
        Final = NegativeEndState,
        Success = PositiveEndState,
        Neutral = TransitionalState,
        Failure = NegativeEndState,
        IncludeState = PositiveEndState,
        ClickThroughState = PositiveEndState,
        ExcludeState = NegativeEndState,
        Instantiation = TransitionalState
    }

    /// <summary>
    /// Defines the <see cref="InterationActionType" />.
    /// </summary>
    public enum InterationActionType
    {
        /// <summary>
        /// Defines the Move.
        /// </summary>
        Move,

        /// <summary>
        /// Defines the AddNote.
        /// </summary>
        AddNote,

        /// <summary>
        /// Defines the NoteChange.
        /// </summary>
        NoteChange,

        /// <summary>
        /// Defines the AddWorkflow.
        /// </summary>
        AddWorkflow,

        /// <summary>
        /// Defines the AddActivity.
        /// </summary>
        AddActivity,

        /// <summary>
        /// Defines the AttachActivity.
        /// </summary>
        AttachActivity,

        /// <summary>
        /// Defines the DeleteActivity.
        /// </summary>
        DeleteActivity,

        /// <summary>
        /// Defines the DetachActivity.
        /// </summary>
        DetachActivity,

        /// <summary>
        /// Defines the DeleteWorkflow.
        /// </summary>
        DeleteWorkflow,

        /// <summary>
        /// Defines the ChangeInputs, for a change workflow action
        /// </summary>
        ChangeInputs,

        /// <summary>
        /// Defines the GenerateWorkflow.
        /// </summary>
        GenerateWorkflow,

        /// <summary>
        /// The whole diagram replaced at once (a workflow built from a prompt).
        /// </summary>
        ReplaceDiagram
    }
}
