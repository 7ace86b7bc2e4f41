/*
 * A plain holder for one iteration's name, execution date, its own count and a total count, with
 * no logic.
 */
using System;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public class IterationResult
    {
        public string Iteration { get; set; }
        public string Name { get; set; }
        public DateTime ExecutionDate { get; set; }
        public long IterationCount { get; set; }
        public long TotalCount { get; set; }
    }
}
