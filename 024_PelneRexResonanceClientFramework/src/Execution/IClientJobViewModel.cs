using PelneRex.Resonance.ClientJobs;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// A client job as the client shows and follows it: the server's summary, the client-side state, and the
    /// post-activity that runs on this machine once the server has finished the job.
    /// </summary>
    public interface IClientJobViewModel
    {
        ClientJobSummary JobSummary { get; set; }

        ClientJobViewModelStatus JobStatus { get; }

        bool IsPostActivityScheduled { get; }

        bool CanAccessResults { get; set; }

        bool HasResults { get; }

        void ExecutePostActivity(ClientSession currentSession);

        void ReExecutePostActivity(ClientSession currentSession);

        void ViewResults(ClientSession currentSession);
    }
}
