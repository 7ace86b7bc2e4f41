/*
 * Describes a trigger that fires once on demand instead of on a schedule. It reports no next time
 * or planned schedules, and it uses the base polling interval only when it has criteria to check.
 */
namespace PelneRex.Resonance.Process.Triggers
{
    using System;
    using System.Collections.Generic;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;

    public class TriggerManual : TriggerBase
    {
        protected override int DefaultSleepInterval
        {
            get 
            {
                // The base sleep interval is used only when at least one criterion is attached; a
                // manual trigger without criteria returns -1.
                if (TriggerCriteria.Count > 0)
                {
                    return base.DefaultSleepInterval;
                }
                else
                {
                    return -1;
                }
            }
        }

        protected override bool CanExecute()
        {
            return true;
        }

        public override bool CanExecuteInPollingMode()
        {
            return true;
        }

        public override bool IsFiredOnce
        {
            get { return true; }
        }

        /// <summary>
        /// A manual trigger has no schedule, so there is no next time and both schedule queries
        /// return empty lists.
        /// </summary>
        public override DateTime? NextScheduledTrigger
        {
            get { return null; }
        }

        public override string SubTypeName
        {
            get { return "Manual"; }
        }

        public override List<TriggerPlannedSchedule> GetNextScheduleFireTimes(int numberOfSchedules, DateTime? currentSchedule)
        {
            return new List<TriggerPlannedSchedule>();
        }

        public override List<TriggerPlannedSchedule> GetNextScheduleFireTimes(DateTime startdate, DateTime enddate, int maxrows)
        {
            return new List<TriggerPlannedSchedule>();
        }
    }
}
