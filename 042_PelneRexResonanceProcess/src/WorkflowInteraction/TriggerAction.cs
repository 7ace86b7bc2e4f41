namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Trigger actions, fire or deactivate.
    /// </summary>
    public enum TriggerAction
    {
        /// <summary>
        /// Fire now.
        /// </summary>
        Fire = 0,
        /// <summary>
        /// Deactivate the schedule; same numbers as TriggerEventEnum.
        /// </summary>
        Deactivate = 1
    }
}
