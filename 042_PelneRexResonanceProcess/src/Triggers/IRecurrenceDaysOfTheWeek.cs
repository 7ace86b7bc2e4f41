namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Logic for a days of the week recurrence, used for recurring workflow executions.
    /// </summary>
    public interface IRecurrenceDaysOfTheWeek
    {
        /// <summary>
        /// Monday included.
        /// </summary>
        bool FireOnMonday { get; set; }

        /// <summary>
        /// Tuesday included.
        /// </summary>
        bool FireOnTuesday { get; set; }

        /// <summary>
        /// Wednesday included.
        /// </summary>
        bool FireOnWednesday { get; set; }

        /// <summary>
        /// Thursday included.
        /// </summary>
        bool FireOnThursday { get; set; }

        /// <summary>
        /// Friday included.
        /// </summary>
        bool FireOnFriday { get; set; }

        /// <summary>
        /// Saturday included.
        /// </summary>
        bool FireOnSaturday { get; set; }

        /// <summary>
        /// Sunday included.
        /// </summary>
        bool FireOnSunday { get; set; }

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
        /// Every N Weeks..
        /// </summary>
        int? EveryNWeeks { get; set; }
    }
}
