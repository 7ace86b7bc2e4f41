using PelneRex.Resonance.ClientJobs;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// View model of a job type that has no client-side post-activity and no results viewer of its own.
    /// </summary>
    public class ClientJobViewModel : ClientJobViewModelBase
    {
        public ClientJobViewModel(ClientJobSummary jobSummary)
            : base(jobSummary, true, false, false, true, false)
        {
        }
    }
}
