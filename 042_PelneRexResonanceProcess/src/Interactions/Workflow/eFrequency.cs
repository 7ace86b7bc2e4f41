namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Frequency options for an activity.
    /// </summary>
    public enum eFrequency
    {
        /// <summary>
        /// Zero means no timed frequency; the activity responds to interactions only.
        /// </summary>
        interactive = 0,
        /// <summary>
        /// Timed values run from 1 upward in order of increasing interval.
        /// </summary>
        everyminute = 1,
        every10minutes = 2,
        hourly = 3,
        daily = 4,
        weekly = 5,
        monthly = 6,
    }
}
