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
        // The channels' words for a state that name something other than the three kinds above: where
        // the state comes from (ExactTarget), the event it records (LuxSci, SMS opt-out, SendGrid click
        // through, Azure push), how far a message has come without its outcome (Twilio's Terminal and
        // NotFailed, Marigold's Final), whether the contact's value may still change (EmailDataTransfer)
        // or whether it takes contacts in or out (SendGrid).
        // Each is a type of its own; the state tree offers to set any of them to one of the three.
        FromContact,
        FromContactLink,
        FromChannel,
        Opt_Out,
        Delivery,
        Open,
        NotDelivered,
        Terminal,
        NotFailed,
        Unique,
        Mutable,
        NonMutable,
        Final,
        IncludeState,
        ClickThroughState,
        ExcludeState,
        Instantiation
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
