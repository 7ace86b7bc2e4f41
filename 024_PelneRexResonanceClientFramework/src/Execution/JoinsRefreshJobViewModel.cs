using PelneRex.Resonance.ClientJobs;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// View model of a joins refresh job ("joins refresh"), created by ClientJobLocalService.GetClientJobViewModel. It follows the job's
    /// status through ClientJobViewModelBase; no client-side post-activity or results viewer is given for this job
    /// type anywhere in the program, so ViewResults reports that none is implemented.
    /// </summary>
    public class JoinsRefreshJobViewModel : ClientJobViewModelBase
    {
        /// <param name="schedulePostActivity">Not used: no client-side post-activity is given for this job type.</param>
        public JoinsRefreshJobViewModel(ClientJobSummary jobSummary, bool schedulePostActivity)
            : base(jobSummary, isDefinitionDownloadable: true, hasPostActivity: false, hasSelectiveResults: false, hasResults: true, hasPostActivityResults: false)
        {
        }
    }
}
