/*
 * Exports a workflow waterfall job's summary results to an Excel file at a path the user chose,
 * then opens that file. ReExecutePostActivity has the user pick the path through a save dialog,
 * stores it in ExportFilePath and schedules the post activity. InternalExecute first checks that
 * Excel is installed, then fetches the job results and writes their summary to that path.
 * ViewResults opens the file with its associated program, and the view action's description
 * changes from Download to Open File once an export succeeds.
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
using System.Windows.Input;
using Forms = global::System.Windows.Forms;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    public class WorkflowWaterfallJobViewModel : ClientJobViewModelBase
    {
        /// <summary>
        /// Target workbook path. It stays empty until the save dialog sets it, and ViewResults
        /// throws while it is empty.
        /// </summary>
        private string _exportFilePath;
        public WorkflowWaterfallJobViewModel(global::PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary, bool schedulePostActivity)
            : base(jobSummary, true, schedulePostActivity, false, true, true)
        {
            PostActivityName = "Download";
            ViewResultsIcon = "/PelneRex.Client;component/images/window_64.png";
            // Starts as Download and becomes Open File after a successful export.
            ViewResultsDescription = PelneRex.Client.Globalization.Shared.Download;
        }

        public string ExportFilePath
        {
            get
            {
                return _exportFilePath;
            }
            set
            {
                // Uses ordinal string comparison, so assigning the same path raises no
                // notification.
                if (!(_exportFilePath == value))
                {
                    _exportFilePath = value;
                    RaisePropertyChanged("ExportFilePath");
                }
            }
        }

        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                // Checked before the server is contacted, so a machine without Excel fails at once
                // with a user exception.
                if (!InteractionActivityHelper.IsExcelInstalled())
                {
                    throw PelneRex.Client.Exceptions.ExecutionUserException.UnableToFindInstalledCopyOfExcel();
                }
                var jobResults = ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (jobResults != null)
                {
                    ISerializor item = Deserializor.Deserialize(jobResults);
                    WorkflowWaterfallResults workflowWaterfallResults = item as WorkflowWaterfallResults;
                    if (workflowWaterfallResults != null)
                    { 
                        // A results object with no summary section is treated as an error rather
                        // than as an empty export.
                        if (workflowWaterfallResults.SummaryResults != null)
                        {
                            // Writes the summary results to ExportFilePath through the helper.
                            InteractionActivityHelper.ExportWorkflowResultsToExcel(ExportFilePath, workflowWaterfallResults.SummaryResults);
                            ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFile;
                            HasResults = true;
                        }
                        else
                        {
                            throw PelneRex.Client.Exceptions.ExecutionPelneRexException.ResultsWereRetrievedFromServerButWorkflowWaterFallResults();
                        }
                    }
                    else
                    {
                        throw PelneRex.Client.Exceptions.ExecutionPelneRexException.ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults();
                    }
                }
                else
                {
                    throw  PelneRex.Client.Exceptions.ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
                }
            }
            catch (Exception e)
            {
                // All failures, including the user exceptions above, are logged and rethrown
                // unchanged.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                if (!string.IsNullOrEmpty(ExportFilePath))
                {
                    // UseShellExecute lets the operating system open the file with the program
                    // registered for its extension, for example Excel for .xlsx.
                    global::System.Diagnostics.Process.Start(new ProcessStartInfo(ExportFilePath) { UseShellExecute = true });
                }
                else
                {
                    throw PelneRex.Client.Exceptions.ExecutionUserException.NoWaterfallResultsAreAvailable();
                }
            }
            catch (UserException)
            {
                // Passes the no-results user exception through; anything else is wrapped.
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
                // Registers this job for monitoring only once, even if the method runs again.
                if (!currentSession.ClientJobService.MonitoredJobs.Contains(this))
                {
                    currentSession.ClientJobService.MonitoredJobs.Add(this);
                }
                Mouse.OverrideCursor = Cursors.Wait;
                // Default name, for example "<summary> 2024-03-05 1430.xlsx", used when the
                // definition is missing or of another type.
                var fileName = $"{PelneRex.Client.Globalization.Shared.WorkflowInstanceSummary} {DateTime.Now:yyyy-MM-dd HHmm}.xlsx";
                var jobDefinition = ClientJobService.GetClientJobDefinition(JobSummary.JobID);
                if (jobDefinition != null)
                {
                    ISerializor serializor = Deserializor.Deserialize(jobDefinition);
                    // Only a waterfall definition supplies the instance ID. The name then becomes
                    // the localized workflow instance label, the ID and the summary label, with an
                    // .xlsx extension.
                    if (serializor is WorkflowWaterfallDefinition workflowWaterfallDefinition)
                    {
                        fileName = $"{PelneRex.Client.Globalization.Shared.WorkflowInstance} {workflowWaterfallDefinition.WorkflowAssociationInstanceID} {PelneRex.Client.Globalization.Shared.Summary}.xlsx";
                    }
                }
                // The dialog is shown whether or not a definition was found. The "*.xl*" filter
                // matches any extension starting with xl, such as .xls or .xlsx.
                Forms.SaveFileDialog saveFileDialog = new Forms.SaveFileDialog
                {
                    Filter = PelneRex.Client.Globalization.Shared.ExcelFiles + "|*.xl*|" + PelneRex.Client.Globalization.Shared.AllFiles + "|*.*",
                    FilterIndex = 1,
                    Title = PelneRex.Client.Globalization.Shared.SaveWaterfallReportAsWithEllipsis,
                    FileName = fileName,
                    OverwritePrompt = true,
                    DefaultExt = "xlsx",
                    AddExtension = true
                };
                Mouse.OverrideCursor = null;
                var result = saveFileDialog.ShowDialog();
                // Only OK schedules the export; cancelling leaves the job as it was.
                if (result == Forms.DialogResult.OK)
                {
                    ExportFilePath = saveFileDialog.FileName;
                    // Puts the job back into a waiting state for the post activity and disables
                    // re-running. InvalidateRequerySuggested makes WPF re-check command
                    // availability.
                    IsPostActivityScheduled = true;
                    JobStatus = ClientJobViewModelStatus.PostActivityWaitingExecution;
                    CanReExecutePostActivity = false;
                    CommandManager.InvalidateRequerySuggested();
                }
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.ExecutionPelneRexException.FailedToReExecutePostActivity(ex);
            }
            finally
            {
                // Clears the wait cursor on every exit path, including exceptions.
                Mouse.OverrideCursor = null;
            }
        }
    }
}
