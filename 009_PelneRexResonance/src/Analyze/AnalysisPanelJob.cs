/*
 * Runs the definition's analysis panel, sets a status message naming the panel, and returns the
 * results. Any exception is logged and rethrown.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>
    /// Runs the analysis of the panel that an <see cref="AnalysisPanelJobDefinition"/> carries.
    /// </summary>
    public class AnalysisPanelJob : ClientJobBase
    {
        public AnalysisPanelJobDefinition Definition { get; set; } = null!;

        public override ISerializor? Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                // Definition must be set before Execute is called. LastStatusMessage changes only
                // when the analysis succeeds.
                var results = Definition.AnalysisPanel.ExecuteAnalysis(connectionDetails);
                LastStatusMessage = "Analyzed " + Definition.AnalysisPanel.Name;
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
