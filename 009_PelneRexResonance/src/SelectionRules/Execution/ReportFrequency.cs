/*
 * Report intervals; Weekly (3) comes after Monthly (2), so the values do not sort by interval
 * length.
 */
namespace PelneRex.Resonance.SelectionRules.Execution
{
    public enum ReportFrequency
    {
        Hourly,
        Daily,
        Monthly,
        Weekly
    }
}
