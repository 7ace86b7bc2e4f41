using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>
    /// An analysis panel's refresh, submitted as a client job (a word cloud's counts): the job runs
    /// the panel's own analysis on the job's database and returns its results.
    /// </summary>
    [Serializable]
    public class AnalysisPanelJobDefinition : SerializorBase, IClientJobDefinition
    {
        public string JobType => "Analysis panel";

        public string SystemDescription => "Runs an analysis panel's analysis";

        public bool IsClientSideOnly => false;

        /// <summary>Results are kept for one day.</summary>
        public int DaysLifetime => 1;

        [SerializorProperty("ap")]
        public IAnalysisPanel AnalysisPanel { get; set; } = null!;

        public IClientJob CreateJob() => new AnalysisPanelJob { Definition = this };

        public IAuditItem GetAuditItem() => null!;

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
