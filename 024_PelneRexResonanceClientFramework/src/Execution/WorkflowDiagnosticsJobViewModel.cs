/*
 * Downloads the zip produced by a workflow diagnostics job to a path the user picked, then lets
 * the user find the file in Explorer. The calls must run in order. ReExecutePostActivity asks for
 * the destination with a save dialog, stores it in DestinationFullPath and schedules the post
 * activity. InternalExecute later downloads the zip there and fails if no path was stored, and
 * ViewResults reads the same path to select the file. After a download the server-side working
 * folder is removed, and any failure to remove it is ignored.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using System.Xml.XPath;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    public class WorkflowDiagnosticsJobViewModel : ClientJobViewModelBase
    {
        /// <summary>
        /// Destination chosen for the zip. It stays empty until set, and while empty both
        /// InternalExecute and ViewResults throw.
        /// </summary>
        private string _destinationFullPath;
        public WorkflowDiagnosticsJobViewModel(global::PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary, bool schedulePostActivity)
            : base(jobSummary, true, schedulePostActivity, false, true, true)
        {
            PostActivityName = "Download";
            ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
            ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFileLocation;
        }

        public string DestinationFullPath
        {
            get
            {
                return _destinationFullPath;
            }
            set
            {
                // Uses string equality, so setting the same path again raises no change
                // notification.
                if (!(_destinationFullPath == value))
                {
                    _destinationFullPath = value;
                    RaisePropertyChanged("DestinationFullPath");
                }
            }
        }

        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                var jobResults = ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (jobResults != null)
                {
                    ISerializor item = Deserializor.Deserialize(jobResults);
                    WorkflowDiagnosticJobResults workflowWaterfallResults = item as WorkflowDiagnosticJobResults;
                    if (workflowWaterfallResults != null)
                    {
                        // Both a zip name and a non-empty export folder ID are needed to locate
                        // the file on the server.
                        if (!string.IsNullOrEmpty(workflowWaterfallResults.ZipFileName) && workflowWaterfallResults.ExportFolderID != Guid.Empty)
                        {
                            if (!string.IsNullOrEmpty(DestinationFullPath))
                            {
                                FileIOHelper fileIOHelper = new FileIOHelper(currentSession);
                                // Downloads the named zip from the export folder to the chosen
                                // local path.
                                fileIOHelper.Download(workflowWaterfallResults.ZipFileName, DestinationFullPath, null, workflowWaterfallResults.ExportFolderID);
                                try
                                {
                                    // Removing the server working folder is best effort; a failure
                                    // here does not stop the job from reporting results.
                                    StorageItemService.DeleteWorkingDirectory(workflowWaterfallResults.ExportFolderID);
                                }
                                catch (Exception)
                                {
                                }
                                // Resets the view action to opening the file location, which is
                                // what ViewResults does.
                                ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFileLocation;
                                ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
                                HasResults = true;
                            }
                            else
                            {
                                throw PelneRex.Client.Exceptions.ExecutionPelneRexException.NoDestinationPathWasProvidedToDownloadFilesTo();
                            }
                        }
                        else
                        {
                            throw PelneRex.Client.Exceptions.ExecutionUserException.NoZipFileWasFoundToDownload();
                        }
                    }
                    else
                    {
                        throw PelneRex.Client.Exceptions.ExecutionPelneRexException.ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults();
                    }
                }
                else
                {
                    throw PelneRex.Client.Exceptions.ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
                }
            }
            catch (Exception e)
            {
                // Every failure is logged and then rethrown unchanged.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                if (!string.IsNullOrEmpty(DestinationFullPath))
                {
                    // Starts Explorer from the Windows folder with "/select," followed by the
                    // path, for example "/select,C:\Temp\diag.zip", which opens the containing
                    // folder with the file selected.
                    string value = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "explorer.exe");
                    global::System.Diagnostics.Process.Start(value, "/select," + DestinationFullPath);
                }
                else
                {
                    throw PelneRex.Client.Exceptions.ExecutionUserException.NoDiagnosticZipFileIsAvailable();
                }
            }
            catch (UserException)
            {
                // User exceptions, such as the missing-path one above, pass through; any other
                // exception is wrapped.
                throw;
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.ExecutionUserException.FailedToViewResults(ex);
            }
        }

        public override void ReExecutePostActivity(ClientSession currentSession)
        {
            try
            {
                // Adds this job to the monitored list only if it is absent, so repeated calls do
                // not add it twice.
                if (!currentSession.ClientJobService.MonitoredJobs.Contains(this))
                {
                    currentSession.ClientJobService.MonitoredJobs.Add(this);
                }
                Mouse.OverrideCursor = Cursors.Wait;
                var jobDefinition = ClientJobService.GetClientJobDefinition(JobSummary.JobID);
                // If the definition is missing or is not a diagnostics definition, no dialog is
                // shown and nothing changes.
                if (jobDefinition != null)
                {
                    ISerializor serializor = Deserializor.Deserialize(jobDefinition);
                    WorkflowDiagnosticJobDefinition workflowDiagnosticJobDefinition = serializor as WorkflowDiagnosticJobDefinition;
                    if (workflowDiagnosticJobDefinition != null)
                    {
                        global::System.Windows.Forms.SaveFileDialog saveFileDialog = new global::System.Windows.Forms.SaveFileDialog
                        {
                            // Offers two filters, zip files and all files; FilterIndex is 1-based,
                            // so the zip filter is selected first. The suggested name is the
                            // localized label followed by the workflow association instance ID.
                            Filter = PelneRex.Client.Globalization.Shared.ZipFiles + "|*.zip|" + PelneRex.Client.Globalization.Shared.AllFiles + "|*.*",
                            FilterIndex = 1,
                            Title = PelneRex.Client.Globalization.Shared.DownloadFileToWithEllipsis,
                            FileName = PelneRex.Client.Globalization.Shared.WorkflowDiagnostics + " " + workflowDiagnosticJobDefinition.WorkflowAssociationInstanceID,
                            OverwritePrompt = true,
                            DefaultExt = "zip",
                            AddExtension = true
                        };
                        // The cursor is cleared before the modal dialog so the user does not see a
                        // busy cursor while choosing.
                        Mouse.OverrideCursor = null;
                        global::System.Windows.Forms.DialogResult dialogResult = saveFileDialog.ShowDialog();
                        // A cancelled dialog or an empty file name leaves the job untouched.
                        if (dialogResult == global::System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(saveFileDialog.FileName))
                        {
                            DestinationFullPath = saveFileDialog.FileName;
                            // These steps put the job back into a waiting state for its post
                            // activity and disable re-running until then.
                            // InvalidateRequerySuggested makes WPF commands re-evaluate whether
                            // they can execute.
                            IsPostActivityScheduled = true;
                            JobStatus = ClientJobViewModelStatus.PostActivityWaitingExecution;
                            CanReExecutePostActivity = false;
                            CommandManager.InvalidateRequerySuggested();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.ExecutionPelneRexException.FailedToReExecutePostActivity(ex);
            }
            finally
            {
                // Runs on every path, including a thrown exception, so the wait cursor never stays
                // set.
                Mouse.OverrideCursor = null;
            }
        }
    }
}
