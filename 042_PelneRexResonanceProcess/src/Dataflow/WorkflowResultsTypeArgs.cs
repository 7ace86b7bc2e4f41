/*
 * Plain data holder pairing a housekeeping type with an optional day count and a row limit.
 */
using System;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class WorkflowResultsTypeArgs
    {
        public HousekeepingWorkflowTypes Type{get;set;}
        public int? NumberOfDays { get; set; }
        public int MaxRowsToDelete { get; set; }
    }
}
