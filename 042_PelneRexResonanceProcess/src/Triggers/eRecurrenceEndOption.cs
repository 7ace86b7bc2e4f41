namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Represents how a recurring option should end. e.g. By Date, or after N occurrences, or no end date.
    /// </summary>
    public enum eRecurrenceEndOption
    {
        /// <summary>
        /// Repeats without end.
        /// </summary>
        NoEndDate = 0,
        /// <summary>
        /// Stops after a set number of firings.
        /// </summary>
        EndAfterNEvents = 1,
        /// <summary>
        /// Stops at a set date.
        /// </summary>
        EndByDate = 2
    }
}
