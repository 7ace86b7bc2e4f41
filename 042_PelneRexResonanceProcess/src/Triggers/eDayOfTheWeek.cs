/*
 * Day choices for recurrence schedules, numbered Sunday 0 to Saturday 6 as in System.DayOfWeek,
 * plus two grouped choices; each Description text matches the member name.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Used for specifying what day of the week for recurring.
    /// </summary>
    public enum eDayOfTheWeek
    {
        [Description("Sunday")]
        Sunday = 0,
        [Description("Monday")]
        Monday = 1,
        [Description("Tuesday")]
        Tuesday = 2,
        [Description("Wednesday")]
        Wednesday = 3,
        [Description("Thursday")]
        Thursday = 4,
        [Description("Friday")]
        Friday = 5,
        [Description("Saturday")]
        Saturday = 6,
        /// <summary>
        /// Workday and WeekendDay have no DayOfWeek counterpart.
        /// </summary>
        [Description("Workday")]
        Workday = 7,
        [Description("WeekendDay")]
        WeekendDay = 8,
    }
}
