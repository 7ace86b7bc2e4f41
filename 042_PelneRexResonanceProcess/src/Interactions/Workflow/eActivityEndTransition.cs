namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Specifies how an activity ends.
    /// </summary>
    public enum eActivityEndTransition
    {
        /// <summary>
        /// Ends after a set length of time.
        /// </summary>
        Duration = 0,
        /// <summary>
        /// Ends at a set date.
        /// </summary>
        CompletionDate = 1,
        /// <summary>
        /// Has no end.
        /// </summary>
        Forever = 2,
    }
}
