/*
 * Runs the download step of a configuration item export once the server job has finished.
 * InternalExecute fetches the job's results and checks that they are configuration item export
 * results. It then downloads the named file from the server working folder into ExportFolderPath
 * and tries to delete that folder. Only after that does it publish ExportFilePath and HasResults.
 * ExportFolderPath must be set before execution, and ViewResults relies on the path recorded by a
 * successful run.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics;
using System.IO;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// View model of a configuration item export job. The server writes the export file to a working folder;
    /// the post-activity downloads it into the local folder the caller chose (ExportFolderPath) and removes the
    /// working folder.
    /// </summary>
    public class ConfigurationItemExportJobViewModel : ClientJobViewModelBase
    {
        private string _exportFolderPath;
        private string _exportFilePath;

        public ConfigurationItemExportJobViewModel(ClientJobSummary jobSummary, bool schedulePostActivity)
            : base(jobSummary, isDefinitionDownloadable: true, hasPostActivity: schedulePostActivity, hasSelectiveResults: false, hasResults: false, hasPostActivityResults: true)
        {
            this.PostActivityName = "Download";
            this.ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
            this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFolder;
        }

        /// <summary>
        /// The local folder the export file is downloaded to.
        /// </summary>
        public string ExportFolderPath
        {
            get
            {
                return _exportFolderPath;
            }
            set
            {
                // Setting the same path again raises no change notification.
                if (_exportFolderPath == value)
                {
                    return;
                }
                _exportFolderPath = value;
                RaisePropertyChanged(nameof(ExportFolderPath));
            }
        }

        /// <summary>
        /// The downloaded file, once the post-activity has run.
        /// </summary>
        public string ExportFilePath
        {
            get
            {
                return _exportFilePath;
            }
            private set
            {
                _exportFilePath = value;
                RaisePropertyChanged(nameof(ExportFilePath));
            }
        }

        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                // A null reply stops the run with a user-facing error before anything is
                // downloaded.
                var xml = ClientJobService.GetClientJobResults(this.JobSummary.JobID, 1, false);
                if (xml == null)
                {
                    throw ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
                }

                if (PelneRex.Shared.Serialization.Deserializor.Deserialize(xml) is not ConfigurationItemExportJobResult result)
                {
                    throw ExecutionPelneRexException.ResultsWereRetrievedFromServerButTheyAreNotConfigurationItemExportResults();
                }

                // The destination is checked after the results, so a missing folder path is
                // reported only when there is something to download.
                if (string.IsNullOrEmpty(this.ExportFolderPath))
                {
                    throw ExecutionPelneRexException.NoDestinationPathWasProvidedToDownloadFilesTo();
                }

                // Forward slashes become backslashes so GetFileName keeps only the last segment of
                // the server name. Example: "exports/run7/items.xml" gives "items.xml", which is
                // joined to the chosen folder.
                string localPath = Path.Combine(this.ExportFolderPath, Path.GetFileName(result.ExportFileName.Replace("/", "\\")));
                new FileIOHelper(currentSession).Download(serverFileName: result.ExportFileName, destinationPath: localPath, serverConfigName: null, serverFolderID: result.FolderID);
                try
                {
                    StorageItemService.DeleteWorkingDirectory(result.FolderID);
                }
                catch (Exception)
                {
                    // The file is already on this machine: a working folder left on the server is no reason to fail.
                }

                // Set only after the download, so a failed download leaves ExportFilePath and
                // HasResults unchanged.
                this.ExportFilePath = localPath;
                this.HasResults = true;
            }
            catch (Exception ex)
            {
                // Any failure is logged as a business error and then rethrown unchanged to the
                // caller.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                if (string.IsNullOrEmpty(this.ExportFilePath))
                {
                    throw ExecutionUserException.NoExportFileResultsAreAvailable();
                }
                // Explorer is taken from the Windows folder; "/select," followed by the path opens
                // the containing folder with the file highlighted.
                var process = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "explorer.exe");
                System.Diagnostics.Process.Start(process, "/select," + this.ExportFilePath);
            }
            catch (UserException)
            {
                // User-facing errors, such as the missing-file one above, pass through as they
                // are; anything else is wrapped as a failure to view results.
                throw;
            }
            catch (Exception ex)
            {
                throw ExecutionUserException.FailedToViewResults(ex);
            }
        }
    }
}
