namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Represents an offset mode for a recurrence.
    /// </summary>
    public enum eOffsetMode
    {
        /// <summary>
        /// Fire date is not shifted.
        /// </summary>
        NoOffset = 0,
        /// <summary>
        /// Shift the fire date earlier by DaysOffSet days.
        /// </summary>
        NDaysBefore = 1,
        /// <summary>
        /// Shift the fire date later by DaysOffSet days.
        /// </summary>
        NDaysAfter = 2,
    }
}
