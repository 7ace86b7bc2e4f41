using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.Storage;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// View model of a value list refresh job ("refresh value list"). ClientJobHelper.RefreshManagedLists marks
    /// the lists as requested and hands them here; once the server job has completed, the post-activity marks
    /// them loaded.
    /// </summary>
    public class ManagedListJobViewModel : ClientJobViewModelBase
    {
        public ManagedListJobViewModel(ClientJobSummary jobSummary, bool schedulePostActivity)
            : base(jobSummary, isDefinitionDownloadable: true, hasPostActivity: schedulePostActivity, hasSelectiveResults: false, hasResults: false, hasPostActivityResults: false)
        {
            this.PostActivityName = "Refresh";
        }

        /// <summary>
        /// The lists the job refreshes.
        /// </summary>
        public List<IManagedList> ManagedLists { get; set; }

        protected override void InternalExecute(ClientSession currentSession)
        {
            if (this.ManagedLists == null)
            {
                return;
            }

            foreach (var list in this.ManagedLists)
            {
                list.LoadStatus = ListState.Loaded;
            }
        }
    }
}
