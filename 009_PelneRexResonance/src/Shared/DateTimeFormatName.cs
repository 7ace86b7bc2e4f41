/*
 * Eleven named date and time layouts: date and time parts alone or combined, plus MonthDay,
 * Sortable and YearMonth.
 */
namespace PelneRex.Resonance.Shared
{
    public enum DateTimeFormatName
    {
        ShortDate,
        LongDate,
        ShortTime,
        LongTime,
        LongDateAndShortTime,
        LongDateAndLongTime,
        ShortDateAndShortTime,
        ShortDateAndLongTime,
        MonthDay,
        Sortable,
        YearMonth
    }
}
