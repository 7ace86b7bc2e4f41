using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// The state of an activated plan, kept with the workflow run (its execution state): the plan
    /// and run it belongs to, the plan's status, the state handed to its commands and one schedule
    /// state per command, in the order they were scheduled.
    /// </summary>
    public class PlanState : SerializorBase
    {
        public PlanState()
        {
            ScheduleStates = new List<ScheduleState>();
        }

        [SerializorProperty("pID")]
        public Guid PlanID { get; set; }

        [SerializorProperty("pIID")]
        public Guid PlanInstanceID { get; set; }

        [SerializorProperty("st")]
        public PlanStatus Status { get; set; }

        /// <summary>
        /// The state the plan was activated with (for workflows, the wave, test flag, run and user),
        /// from which each command takes its initial state.
        /// </summary>
        [SerializorProperty("cSt")]
        public ISerializor CustomState { get; set; }

        [SerializorProperty("sSts")]
        public List<ScheduleState> ScheduleStates { get; set; }
    }
}
