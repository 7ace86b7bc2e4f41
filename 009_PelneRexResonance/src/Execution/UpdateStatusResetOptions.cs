namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// Which of a schedule's requested/pending action flags a status update clears. A new instance
    /// clears none (the update only records status, state and message).
    /// </summary>
    public class UpdateStatusResetOptions
    {
        public bool ResetSuspend { get; set; }
        public bool ResetTerminate { get; set; }
        public bool ResetResume { get; set; }
        public bool ResetSkip { get; set; }
        public bool ResetRewind { get; set; }
    }
}
