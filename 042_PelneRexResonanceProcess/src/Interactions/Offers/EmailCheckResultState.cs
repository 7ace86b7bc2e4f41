namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Values are implicit (0, 1, 2), so reordering members changes what stored values mean;
    /// Completed is the default.
    /// </summary>
    public enum EmailCheckResultState 
    { 
        /// <summary>
        /// All email checks have been completed.
        /// </summary>
        Completed, 

        /// <summary>
        /// The email check has timed out.
        /// </summary>
        TimedOut,

        /// <summary>
        /// The email check has failed because of some error.
        /// </summary>
        Failed,

        /// <summary>
        /// The email check completed with a warning.
        /// </summary>
        Warning
    }
}
