namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Day of week (Sunday etc.) with an Nth value (fourth, seventh etc.).
    /// </summary>
    public interface IRecurrenceNthWeekdayOfTheMonth
    {
        /// <summary>
        /// The hour to execute on.
        /// </summary>
        int? ExecutionHour { get; set; }

        /// <summary>
        /// new local based
        /// </summary>
        int? ExecutionHourLocal { get; set; }

        /// <summary>
        /// The minute to execute on.
        /// </summary>
        int? ExecutionMinute { get; set; }

        /// <summary>
        /// Every N months.
        /// </summary>
        int? EveryNMonths { get; set; }

        /// <summary>
        /// The day of the week interval. Monday, Tuesday, etc.
        /// </summary>
        eDayOfTheWeek DayOfTheWeek { get; set; }

        /// <summary>
        /// nth day within the month. First, second etc.
        /// </summary>
        eNthDayInMonth NthDayInMonth { get; set; }

        /// <summary>
        /// What type of days offset will be used.
        /// </summary>
        eOffsetMode DaysOffsetMode { get; set; }

        /// <summary>
        /// The amount of days to offset the day by.
        /// </summary>
        int? DaysOffSet { get; set; }
    }
}
