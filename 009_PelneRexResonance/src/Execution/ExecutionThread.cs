using System;

namespace PelneRex.Resonance.Execution
{
    /// <summary>A running execution's thread, as the long-running notification reads it.</summary>
    public class ExecutionThread
    {
        public Guid ExecutionID { get; set; }

        public DateTime StartTime { get; set; }
    }
}
