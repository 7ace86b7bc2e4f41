/*
 * Audience block contract, extended by both dataflow and document block instances, covering
 * applied exclusions, per-sample and total counts, and reporting and summary hooks.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using Base.ProcessInstance;

    /// <summary>
    /// Represents IBlockInstanceAudience.
    /// </summary>
    public interface IBlockInstanceAudience : IBlockInstance
    {
        BlockOutputList ExclusionsApplied { get; set; }

        long GetOutputCount(string sampleName);

        long TotalCount { get; set; }

        void PopulateReportTables(PelneRex.Shared.DataModels.Reporting.rep_WorkflowActivity repActivity);

        void BuildSummaryResults(WorkflowInteraction.SummaryResultDataflow summaryDataflowResult);
    }
}
