using PelneRex.Resonance.ClientJobs;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// View model of a fulfillment test job ("fulfillment test"), created by ClientJobLocalService.GetClientJobViewModel. It follows the job's
    /// status through ClientJobViewModelBase; no client-side post-activity or results viewer is given for this job
    /// type anywhere in the program, so ViewResults reports that none is implemented.
    /// </summary>
    public class FulfillmentTestJobViewModel : ClientJobViewModelBase
    {
        public FulfillmentTestJobViewModel(ClientJobSummary jobSummary)
            : base(jobSummary, isDefinitionDownloadable: true, hasPostActivity: false, hasSelectiveResults: false, hasResults: true, hasPostActivityResults: false)
        {
        }
    }
}
