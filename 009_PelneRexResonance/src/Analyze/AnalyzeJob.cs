using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>
    /// Runs an analysis that a client submitted (a chart widget's refresh) on the job's database
    /// connection and returns its cells and summaries.
    /// </summary>
    public class AnalyzeJob : ClientJobBase
    {
        public AnalyzeDefinition Definition { get; set; } = null!;

        public override ISerializor? Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                var results = new CrosstabHelper().Execute(connectionDetails, Definition);
                LastStatusMessage = string.Format("Analyzed {0} values", results.Cells.Count);
                return results;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}
