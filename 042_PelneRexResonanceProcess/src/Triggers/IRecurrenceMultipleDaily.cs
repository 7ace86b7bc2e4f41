namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Interface for a timing recurrence that repeats itself at certain intervals throughout a day. e.g. Every hour from 9am to 5pm every weekday. 
    /// </summary>
    public interface IRecurrenceMultipleDaily
    {
        /// <summary>
        /// Start hour (0 - 24).
        /// </summary>
        int? StartHour { get; set; }

        /// <summary>
        /// Start min (0 - 60).
        /// </summary>
        int? StartMinute { get; set; }

        /// <summary>
        /// The end hour.
        /// </summary>
        int? EndHour { get; set; }

        /// <summary>
        /// The end minute.
        /// </summary>
        int? EndMinute { get; set; }

        /// <summary>
        /// Every N periods that this rule should execute.
        /// </summary>
        int? EveryNPeriods { get; set; }

        /// <summary>
        /// For hourly recurrences, keep the start minutes.
        /// </summary>
        bool HourlyMaintainStartMinutes { get; set; }

        /// <summary>
        /// Seconds, Minutes or Hours.
        /// </summary>
        eRecurrenceMultipleDailyFrequency RecurrenceFrequency { get; set; }
        
        /// <summary>
        /// Should the results be restricted to a given set of days in the week, e.g. Monday - Friday?
        /// </summary>
        bool SelectDaysOfWeek { get; set; }

        /// <summary>
        /// These day flags apply only when SelectDaysOfWeek is true.
        /// </summary>
        bool FireOnMonday { get; set; }

        bool FireOnTuesday { get; set; }

        bool FireOnWednesday { get; set; }

        bool FireOnThursday { get; set; }

        bool FireOnFriday { get; set; }

        bool FireOnSaturday { get; set; }

        /// <summary>
        /// All seven flags false while SelectDaysOfWeek is true means no day qualifies.
        /// </summary>
        bool FireOnSunday { get; set; }
    }
}
