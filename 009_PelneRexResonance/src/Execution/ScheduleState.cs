using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// The state of one scheduled command of an active plan: when it started and ended and its
    /// current status.
    /// </summary>
    public class ScheduleState
    {
        /// <summary>
        /// ID of the command instance.
        /// </summary>
        [SerializorProperty("id")]
        public Guid ID { get; set; }

        /// <summary>
        /// Name of the command (its activity).
        /// </summary>
        [SerializorProperty("n")]
        public string Name { get; set; }

        [SerializorProperty("sd")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Null while the command has not ended.
        /// </summary>
        [SerializorProperty("ed")]
        public DateTime? EndDate { get; set; }

        [SerializorProperty("cs")]
        public ExecutionStatus CurrentStatus { get; set; }
    }
}
