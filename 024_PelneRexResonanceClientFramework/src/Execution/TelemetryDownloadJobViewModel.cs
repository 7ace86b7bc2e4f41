namespace PelneRex.Resonance.ClientFramework.Execution
{
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Services;
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Resonance.Process.ClientJobs;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// View-model that is used by client-side execution of telemetry download jobs.
    /// </summary>
    public class TelemetryDownloadJobViewModel : ClientJobViewModelBase
    {
        #region Variables
        /// <summary>
        /// The file path must be set before InternalExecute runs, because the attachment is written
        /// straight to it.
        /// </summary>
        private string _exportFilePath;
        #endregion

        /// <summary>
        /// Initializes a new instance of the  <see cref="TelemetryDownloadJobViewModel"/> class.
        /// </summary>
        /// <param name="jobSummary">The job summary from the server for this job.</param>
        /// <param name="schedulePostActivity">Whether to schedule the post-activity on the server.</param>
        public TelemetryDownloadJobViewModel(PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary,
                                             bool schedulePostActivity) : 
            base
            (
                jobSummary, 
                isDefinitionDownloadable: true, 
                hasPostActivity: schedulePostActivity, 
                hasSelectiveResults: false, 
                hasResults: true, 
                hasPostActivityResults: true
            )
        {
            this.PostActivityName ="Download";
            this.ViewResultsIcon = "/PelneRex.Client;component/images/window_64.png";
            this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.Download;
            // Unlike the similar view models, this one turns off re-execution from the start.
            this.CanReExecutePostActivity = false;
        }

        #region Properties
        /// <summary>
        /// Get/set the export file path of this job.
        /// </summary>
        public string ExportFilePath
        {
            get
            {
                return _exportFilePath;
            }

            set
            {
                if (_exportFilePath == value)
                {
                    return;
                }
                _exportFilePath = value;
                RaisePropertyChanged("ExportFilePath");
            }
        }
        #endregion

        #region Virtual methods
        /// <summary>
        /// Method is implemented by derived class to perform the implementation-specific execution.
        /// </summary>
        /// <param name="currentSession">The session to use.</param>
        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                var xml = ClientJobService.GetClientJobResults(this.JobSummary.JobID, 1, false);
                if (xml != null)
                {
                    var results = PelneRex.Shared.Serialization.Deserializor.Deserialize(xml);
                    if (results is TelemetryExportResults)
                    {
                        var attachment = FileStreamAPIService.GetClientJobAttachment(JobSummary.JobID);
                        // An empty attachment is treated the same as missing results.
                        if (attachment != null && attachment.Any())
                        {
                            // Write attachment to temp export file.
                            File.WriteAllBytes(this.ExportFilePath, attachment);

                            this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFolder;
                            this.ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
                            this.HasResults = true;
                        }
                        else
                        {
                            throw ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
                        }
                    }
                    else
                    {
                        throw ExecutionPelneRexException.ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults();
                    }
                }
                else
                {
                    throw ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
                }
            }
            catch (System.Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Views the results of the execution.
        /// </summary>
        /// <param name="currentSession">The session to use.</param>
        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.ExportFilePath))
                {
                    // Prefix the process path with the Window's directory to have the process open in the foreground. #16723
                    var process = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "explorer.exe");
                    // The /select, switch opens Explorer on the containing folder with the
                    // exported file selected.
                    Process.Start(process, $"/select," + this.ExportFilePath);
                }
                else
                {
                    throw ExecutionUserException.NoExportFileResultsAreAvailable();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ExecutionUserException.FailedToViewResults(ex);
            }
        }
        #endregion
    }
}
