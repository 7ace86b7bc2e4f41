/*
 * Kinds of recurrence schedule, with explicit values from MultipleDaily at 0 to Manual at 5.
 */
namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// The recurrence enum.
    /// </summary>
    public enum eRecurrenceType
    {
        MultipleDaily = 0,
        Daily = 1,
        DaysOfTheWeek = 2,
        DayOfTheMonth = 3,
        TheNthDayOfEveryMonth = 4,
        Manual = 5,
    }
}
