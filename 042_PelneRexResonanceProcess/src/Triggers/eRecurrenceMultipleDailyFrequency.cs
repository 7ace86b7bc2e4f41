namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// The period unit for a multiple daily recurrence.
    /// </summary>
    public enum eRecurrenceMultipleDailyFrequency
    {
        /// <summary>
        /// Unit for EveryNPeriods. For example, Minutes with 15 means every 15 minutes.
        /// </summary>
        Seconds = 0,
        Minutes = 1,
        Hours = 2,
    }
}
