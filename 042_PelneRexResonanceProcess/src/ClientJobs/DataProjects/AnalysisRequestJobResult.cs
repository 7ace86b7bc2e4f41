using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs.DataProjects
{
    /// <summary>
    /// Result of an "Analyze file" job: the data project with the file instance the analysis found
    /// (DataProjectHelper.GetLatestDataProject reads the project back from it) and whether a layout
    /// was found.
    /// </summary>
    public class AnalysisRequestJobResult : SerializorBase, IClientJobResults
    {
        private DataIntake.Project.DataProject _Project;
        private bool _IsAnalysisSuccessful;

        [SerializorProperty("dp", StringParameters = "MaintainVCID,true")]
        public DataIntake.Project.DataProject Project
        {
            get
            {
                return this._Project;
            }
            set
            {
                if (this._Project == value)
                {
                    return;
                }
                this._Project = value;
                this.RaisePropertyChanged("Project");
            }
        }

        /// <summary>
        /// False when no analyzer recognised the file's layout (the project then holds a default
        /// instance with the file's name and longest line).
        /// </summary>
        [SerializorProperty("aS")]
        public bool IsAnalysisSuccessful
        {
            get
            {
                return this._IsAnalysisSuccessful;
            }
            set
            {
                if (this._IsAnalysisSuccessful == value)
                {
                    return;
                }
                this._IsAnalysisSuccessful = value;
                this.RaisePropertyChanged("IsAnalysisSuccessful");
            }
        }

        /// <summary>
        /// Paging is not supported, so every page is this whole result.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        public bool IsPagingSupported
        {
            get { return false; }
        }
    }
}
