/*
 * Exports storage items by downloading the files a server job produced into a local folder the
 * user picks. ReExecutePostActivity shows a FolderBrowserDialog, stores the choice in
 * DestinationPath and marks the post-activity as waiting. InternalExecute reads the job results
 * for the server file list and folder ID, downloads each file into DestinationPath with progress
 * updates, then asks the server to delete its working directory. ViewResults opens DestinationPath
 * in Explorer. DestinationPath must be set before execution, or execution fails.
 */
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
    using System.Windows.Forms;
    using System.Windows.Input;

    /// <summary>
    /// View-model that is used by client-side execution of instances of <see cref="StorageItemExportJobDefinition"/>.
    /// </summary>
    public class StorageItemExportJobViewModel : ClientJobViewModelBase
    {
        #region Variables
        /// <summary>
        /// Shared by all three overrides: set from the folder dialog, used as the download target,
        /// and opened by ViewResults.
        /// </summary>
        private string _destinationPath;
        #endregion

        /// <summary>
        /// Initializes a new instance of the  <see cref="StorageItemExportJobViewModel"/> class.
        /// </summary>
        /// <param name="jobSummary">The job summary from the server for this job.</param>
        /// <param name="schedulePostActivity">Whether to schedule the post-activity on the server.</param>
        public StorageItemExportJobViewModel(PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary, 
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
            this.PostActivityName = "Download";
            this.ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
            this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.Download;
        }

        #region Properties
        /// <summary>
        /// Get/set the destination path of this job.
        /// </summary>
        public string DestinationPath
        {
            get
            {
                return _destinationPath;
            }

            set
            {
                // Equal values are ignored so PropertyChanged fires only on a real change.
                if (_destinationPath == value)
                {
                    return;
                }
                _destinationPath = value;
                RaisePropertyChanged("DestinationPath");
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
            // The checks run in a fixed order: results present, correct type, files and folder ID
            // present, destination set. Each failure throws its own exception, which the outer
            // catch logs and rethrows.
            try
            {
                var xml = ClientJobService.GetClientJobResults(this.JobSummary.JobID, 1, false);
                if (xml != null)
                {
                    var results = PelneRex.Shared.Serialization.Deserializor.Deserialize(xml);
                    var result = results as StorageItemExportResults;
                    if (result != null)
                    {
                        // An empty but non-null file list passes this check; the loop then
                        // downloads nothing and the job still completes. A Guid.Empty folder ID is
                        // rejected.
                        if (result.ExportedServerFileNames != null && result.ExportFolderID != Guid.Empty)
                        {
                            if (!String.IsNullOrEmpty(DestinationPath))
                            {
                                // Progress is reset before any download so an earlier run's value
                                // does not show.
                                this.PercentComplete = 0;
                                this.IsPercentCompleteSupported = true;
                                int i = 0;
                                // With zero files the loop body never runs, so the division below
                                // is never reached with a zero total.
                                int total = result.ExportedServerFileNames.Count;
                                foreach (string remotePath in result.ExportedServerFileNames)
                                {
                                    // A new FileIOHelper is made for every file, all bound to the
                                    // same session.
                                    FileIOHelper helper = new FileIOHelper(currentSession);
                                    // Forward slashes become backslashes so GetFileName takes the
                                    // last segment; for example, "exports/a/b.txt" gives "b.txt".
                                    // Every file lands directly in DestinationPath, without its
                                    // server subfolders.
                                    string fileName = Path.GetFileName(remotePath.Replace(@"/", "\\"));

                                    // A download failure leaves this loop through the outer catch,
                                    // so the working-directory cleanup below is skipped.
                                    helper.Download(serverFileName: remotePath, destinationPath: Path.Combine(DestinationPath, fileName), serverConfigName: null, serverFolderID: result.ExportFolderID);
                                    i++;
                                    // Progress is the fraction of files done; with 3 files it
                                    // reads 0.333, 0.667, then 1.0.
                                    this.PercentComplete = i / (double)total;
                                }
                                try
                                {
                                    // Reached only after every file has downloaded.
                                    StorageItemService.DeleteWorkingDirectory(result.ExportFolderID);
                                }
                                catch (Exception)
                                {
                                    // Failure to clean up the working directory on the server 
                                    // isn't a reason to error out here, since the files have been exported
                                    // successfully to the client machine.
                                }

                                // Progress is assigned 100.0 once cleanup has been attempted.
                                this.PercentComplete = 100.0;

                                // The view action now opens the folder that holds the downloaded
                                // files.
                                this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFolder;
                                this.ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
                                this.HasResults = true;
                            }
                            else
                            {
                                throw ExecutionPelneRexException.NoDestinationPathWasProvidedToDownloadFilesTo();
                            }
                        }
                        else
                        {
                            throw ExecutionPelneRexException.ThereWereNoStorageItemsExportedToDownload();
                        }
                    }
                    else
                    {
                        throw ExecutionPelneRexException.ResultsWereRetrievedButTheyWereNotStorageItemExportResults();
                    }
                }
                else
                {
                    // A null results payload raises a user exception, while the other checks above
                    // raise PelneRex exceptions.
                    throw ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
                }
            }
            catch (System.Exception ex)
            {
                // Logs, then rethrows the same exception with its stack intact.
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
                if (!String.IsNullOrEmpty(DestinationPath))
                {
                    // Prefix the process path with the Window's directory to have the process open in the foreground. #16723
                    var process = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "explorer.exe");
                    // DestinationPath is passed as Explorer's argument, so Explorer opens that
                    // folder.
                    Process.Start(process, DestinationPath);
                }
                else
                {
                    // Nothing has been chosen or downloaded yet, so the user exception is rethrown
                    // as is by the catch below.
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

        /// <summary>
        /// Method that is called by the UI to request the client to re-execute the post activity on this job with new options.
        /// </summary>
        /// <param name="currentSession">The session to use.</param>
        public override void ReExecutePostActivity(ClientSession currentSession)
        {
            try
            {
                // Adds the job to monitoring only if it is not already there, so the list never
                // gets a duplicate.
                if (!currentSession.ClientJobService.MonitoredJobs.Contains(this))
                {
                    currentSession.ClientJobService.MonitoredJobs.Add(this);
                }
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                var xml = ClientJobService.GetClientJobDefinition(this.JobSummary.JobID);
                if (xml != null)
                {
                    var definition = PelneRex.Shared.Serialization.Deserializor.Deserialize(xml);
                    // The dialog appears only when the definition is a
                    // StorageItemExportJobDefinition. A null or different definition returns
                    // silently, and the finally block clears the cursor.
                    if(definition is StorageItemExportJobDefinition)
                    {
                        // UseDescriptionForTitle shows the localized description as the dialog
                        // title.
                        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog
                        {
                            UseDescriptionForTitle = true,
                            ShowNewFolderButton = true,
                            Description = PelneRex.Client.Globalization.Shared.ChooseFolderToWhichToSaveExportedFileS
                        };
                        // The wait cursor is cleared before the modal dialog opens.
                        Mouse.OverrideCursor = null;
                        var result = folderBrowserDialog.ShowDialog();

                        // Cancel or an empty selection leaves DestinationPath and the job state
                        // unchanged.
                        if (result == DialogResult.OK && !String.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
                        {
                            // Setting the path and PostActivityWaitingExecution allows
                            // InternalExecute to run against this folder.
                            this.DestinationPath = folderBrowserDialog.SelectedPath;
                            this.IsPostActivityScheduled = true;
                            this.JobStatus = ClientJobViewModelStatus.PostActivityWaitingExecution;
                            this.CanReExecutePostActivity = false;
                            // Prompts WPF to re-query its commands now that re-execution is
                            // disabled.
                            CommandManager.InvalidateRequerySuggested();
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                // Every exception from this method, user exceptions included, is wrapped as
                // FailedToReExecutePostActivity.
                throw ExecutionPelneRexException.FailedToReExecutePostActivity(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
        #endregion
    }
}
