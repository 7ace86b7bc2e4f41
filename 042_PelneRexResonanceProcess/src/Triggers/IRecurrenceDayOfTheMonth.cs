namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Logic for a day of the month schedule, e.g. 1st, 4th, last day of the month etc.
    /// </summary>
    public interface IRecurrenceDayOfTheMonth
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
        /// Every N months.
        /// </summary>
        int? EveryNMonths { get; set; }

        /// <summary>
        /// Specifies the logic for the day instance, either Nth day, first weekday, or last weekday.
        /// </summary>
        eDayOfTheMonthMode DayOfMonthMode { get; set; }

        /// <summary>
        /// Nth day.
        /// </summary>
        int? DayOfTheMonth { get; set; }

        /// <summary>
        /// This mode determines if the fire date should be adjusted and how.
        /// </summary>
        eOffsetMode DaysOffsetMode { get; set; }

        /// <summary>
        /// The amount of days to shift the fire date.
        /// </summary>
        int? DaysOffSet { get; set; }
    }
}
