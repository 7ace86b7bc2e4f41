namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// A time of day plus a day interval; the hour and minute are nullable, so check them for null
    /// first.
    /// </summary>
    public interface IRecurrenceDaily
    {
        /// <summary>
        /// The hour to fire on.
        /// </summary>
        int? ExecutionHour { get; set; }

        /// <summary>
        /// new local based
        /// </summary>
        int? ExecutionHourLocal { get; set; }

        /// <summary>
        /// An int representing the minute. Uses the same defintions as for the hour.
        /// </summary>
        int? ExecutionMinute { get; set; }

        /// <summary>
        /// Every N multiple daily.
        /// </summary>
        int? EveryNDays { get; set; }
    }
}
