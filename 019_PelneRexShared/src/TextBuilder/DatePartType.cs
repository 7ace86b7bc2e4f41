/*
 * Date and time parts a text builder can render, from day to millisecond.
 */
namespace PelneRex.Shared.TextBuilder;

public enum DatePartType
{
    DayOfTheMonth,
    DayNameShort,
    DayNameFull,
    Month,
    MonthNameShort,
    MonthNameFull,
    Year2Digits,
    Year4Digits,
    Hour,
    Minute,
    Second,
    Millisecond
}
