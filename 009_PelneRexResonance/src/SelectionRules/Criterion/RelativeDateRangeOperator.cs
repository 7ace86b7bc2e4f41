/*
 * Where a relative date range lies against now: Now, BeforeNow, AfterNow, or NoLimit.
 */
namespace PelneRex.Resonance.SelectionRules.Criterion
{
    public enum RelativeDateRangeOperator
    {
        Now,
        BeforeNow,
        AfterNow,
        NoLimit
    }
}
