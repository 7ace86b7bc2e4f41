/*
 * Marks a recurrence as manual-only, and whenever it is asked for a next firing time it answers
 * one day after the current server time.
 */
namespace PelneRex.Resonance.Process.Triggers
{
    public class RecurrenceManual : RecurrencePatternBase
    {
        public override bool IsManualOnly
        {
            get
            {
                return true;
            }
        }

        protected override DateTime GetNextFiringTime_Internal(DateTime triggerStartDate, DateTime? lastFired, DateTime clientTimeNow)
        {
            // this is a manual rule only.
            return DateTime.Now.AddDays(1);
        }
    }
}
