/*
 * Builds before-and-after snapshots of an activity's end settings (duration, end date and a
 * forever flag) for one kind of change, so that an undo/redo entry can restore either side.
 * Populate picks a branch from the transition type and writes the two snapshots into the static
 * OldEndRule and NewEndRule properties. It returns nothing, so a caller has to read both
 * properties right after the call, before another Populate call replaces them. The current
 * arguments carry the value being applied and the history arguments the value it replaces; the old
 * snapshot falls back from a value of the same kind, to the other kind of end rule, to Forever.
 */
using System;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Snapshot of the three end settings. The factory sets only one kind in a new rule, but an old
    /// rule from the Forever branch can hold both a duration and an end date.
    /// </summary>
    public class InteractiveActivityEndRules 
    {
        public TimeSpan? Duration { get; set; }
        public DateTime? EndDate { get; set; }
        public bool Forever { get; set; }
    }

    public static class EndRuleFactory
    {
        /// <summary>
        /// Shared static state: the value left by the last Populate call, read by the caller to
        /// build the undo side.
        /// </summary>
        public static InteractiveActivityEndRules OldEndRule { get; set; }

        public static InteractiveActivityEndRules NewEndRule { get; set; }

        /// <summary>
        /// The four checks are separate ifs with conditions that exclude each other, so at most one
        /// branch runs; for any other transition value both properties keep what the previous call
        /// left.
        /// </summary>
        public static void Populate(eActivityEndTransition transitionType, TimeSpan? currentDuration, TimeSpan? historyDuration, DateTime? currentCompletionDate, DateTime? historyCompletionDate, bool currentForever)
        {
            // Turning Forever on: the new rule is Forever alone, and the old rule keeps whichever
            // current duration or end date is set so that undo can restore it.
            if (transitionType == eActivityEndTransition.Forever && currentForever==true)
            {
                NewEndRule = new InteractiveActivityEndRules
                {
                    Duration = null,
                    EndDate = null,
                    Forever = true,
                };
                OldEndRule = new InteractiveActivityEndRules
                {
                    Forever = false,
                };
                if (currentDuration != null)
                {
                    OldEndRule.Duration = currentDuration.Value;
                }
                if (currentCompletionDate != null)
                {
                    OldEndRule.EndDate = currentCompletionDate.Value;
                }
            }
            // Turning Forever off: undo goes back to Forever; the new rule is rebuilt from the history values.
            if (transitionType == eActivityEndTransition.Forever && currentForever == false)
            {
                OldEndRule = new InteractiveActivityEndRules
                {
                    Duration = null,
                    EndDate = null,
                    Forever = true,
                };
                NewEndRule = new InteractiveActivityEndRules
                {
                    Forever = false,
                };
                if (historyDuration != null)
                {
                    NewEndRule.Duration = historyDuration.Value;
                }
                if (historyCompletionDate != null)
                {
                    NewEndRule.EndDate = historyCompletionDate.Value;
                }
            }
            // Example: duration changed from 2h to 3h, so current is 3h and history is 2h; the new
            // rule is {Duration 3h} and the old rule is {Duration 2h}.
            if (transitionType == eActivityEndTransition.Duration)
            {
                NewEndRule = new InteractiveActivityEndRules
                {
                    Duration = currentDuration,
                    EndDate = null,
                    Forever = false,
                };
                OldEndRule = new InteractiveActivityEndRules();
                // With no previous duration the old rule falls back to an end date, preferring the
                // current one; with no dates either it falls back to Forever.
                if (currentDuration != null  && historyDuration != null)
                {
                    OldEndRule.Duration = historyDuration;
                    OldEndRule.EndDate = null;
                    OldEndRule.Forever = false;
                }
                else if (currentCompletionDate!=null || historyCompletionDate!=null)
                {
                    OldEndRule.Duration = null;
                    OldEndRule.EndDate = currentCompletionDate != null ? currentCompletionDate : historyCompletionDate;
                    OldEndRule.Forever = false;
                }
                else
                {
                    OldEndRule.Duration = null;
                    OldEndRule.EndDate = null;
                    OldEndRule.Forever = true;
                }
            }
            // Mirror of the Duration branch: the new rule holds only the end date, and the old
            // rule is the previous date, else a current or remembered duration, else Forever.
            if (transitionType == eActivityEndTransition.CompletionDate)
            {
                NewEndRule = new InteractiveActivityEndRules
                {
                    Duration = null,
                    EndDate = currentCompletionDate,
                    Forever = false,
                };
                OldEndRule = new InteractiveActivityEndRules();
                // Example: date moved from D1 to D2, so current is D2 and history is D1; the old
                // rule is {EndDate D1}.
                if (currentCompletionDate != null && historyCompletionDate != null)
                {
                    OldEndRule.Duration = null;
                    OldEndRule.EndDate = historyCompletionDate;
                    OldEndRule.Forever = false;
                }
                else if (currentDuration != null || historyDuration!=null)
                {
                    OldEndRule.Duration = currentDuration != null? currentDuration: historyDuration;
                    OldEndRule.EndDate = null;
                    OldEndRule.Forever = false;
                }
                else
                {
                    OldEndRule.Duration = null;
                    OldEndRule.EndDate = null;
                    OldEndRule.Forever = true;
                }
            }
        }
    }
}
