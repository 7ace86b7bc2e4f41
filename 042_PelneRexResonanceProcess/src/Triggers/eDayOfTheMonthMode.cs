using System.ComponentModel;

namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Represents the day of the month mode for recurring, either Nth day, first weekday, or last weekday.
    /// </summary>
    public enum eDayOfTheMonthMode
    {
        /// <summary>
        /// Fires on a fixed day number.
        /// </summary>
        [Description("NthDay")]
        NthDay = 0,
        /// <summary>
        /// Fires on the month's first weekday.
        /// </summary>
        [Description("FirstWeekday")]
        FirstWeekday = 1,
        /// <summary>
        /// Fires on the month's last weekday.
        /// </summary>
        [Description("LastWeekday")]
        LastWeekday = 2,
    }
}
