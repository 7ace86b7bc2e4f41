/*
 * Downloads a selection-rule waterfall report as an Excel file and lets the user open it.
 * ReExecutePostActivity asks for a save path through a SaveFileDialog, stores it in ExportFilePath
 * and marks the post-activity as waiting. InternalExecute then checks that Excel is installed,
 * fetches the job's binary attachment and writes it to that path. ViewResults opens the saved file
 * with the shell. The path must therefore be set before execution writes the file, and execution
 * must run before viewing.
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
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Input;

    /// <summary>
    /// View-model that is used by client-side execution of instances of <see cref="PelneRex.Resonance.Process.ClientJobs.SelectionRuleWaterfallDefinition"/>.
    /// </summary>
    public class SelectionRuleWaterfallJobViewModel : ClientJobViewModelBase
    {
        #region Variables
        /// <summary>
        /// Shared state across the three overrides: written from the save dialog, used as the
        /// File.WriteAllBytes target, and opened by ViewResults.
        /// </summary>
        private string _exportFilePath;
        #endregion

        /// <summary>
        /// Initializes a new instance of the  <see cref="SelectionRuleWaterfallJobViewModel"/> class.
        /// </summary>
        /// <param name="jobSummary">The job summary from the server for this job.</param>
        /// <param name="schedulePostActivity">Whether to schedule the post-activity on the server.</param>
        public SelectionRuleWaterfallJobViewModel(PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary, 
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
            // The label starts as "Download" and switches to an open-file label once
            // InternalExecute has written the attachment.
            this.PostActivityName = "Download";
            this.ViewResultsIcon = "/PelneRex.Client;component/images/window_64.png";
            this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.Download;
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
                // Assigning the same value raises no PropertyChanged, so bindings are not
                // refreshed needlessly.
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
        /// Every failure, including the missing-Excel case, is logged and then rethrown unchanged
        /// by the catch below.
        /// </summary>
        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                //Ensure that Excel is installed
                if (PelneRex.Resonance.ClientFramework.Helpers.InteractionActivityHelper.IsExcelInstalled() == false)
                {
                    //Tell the user that Excel needs to be installed in the Client Window
                    throw ExecutionUserException.UnableToFindInstalledCopyOfExcel();
                }

                //  Get the results
                var result = ClientJobService.GetClientJobResults(this.JobSummary.JobID, 1, false);
                ISerializor deserializedResults = Deserializor.Deserialize(result);

                int? nestedLevels = null;
                if (deserializedResults is SelectionRuleWaterfallResults selectionRuleWaterfallJobResults)
                {
                    nestedLevels = selectionRuleWaterfallJobResults.NestedLevels;
                }

                // The attachment is the report's raw bytes. The results object above is
                // deserialized, but the file written comes from this call.
                var attachment = FileStreamAPIService.GetClientJobAttachment(JobSummary.JobID);
                // A null or zero-length attachment counts as missing and raises
                // ResultsCouldNotBeRetrievedFromServer.
                if (attachment != null && attachment.Any())
                {
                    // Write attachment to temp export file.
                    File.WriteAllBytes(ExportFilePath, attachment);

                    // HasResults and the new label are set only after the bytes are on disk.
                    this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFile;
                    this.HasResults = true;
                }
                else
                {
                    throw ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
                }
            }
            catch (System.Exception ex)
            {
                // The bare rethrow keeps the original stack trace after logging.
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
                // UseShellExecute starts the file's associated application rather than treating
                // the path as an executable.
                if (!String.IsNullOrEmpty(ExportFilePath))
                {
                    var psi = new System.Diagnostics.ProcessStartInfo(ExportFilePath)
                    {
                        UseShellExecute = true
                    };
                    System.Diagnostics.Process.Start(psi);
                }
                else
                {
                    // This user exception passes through unchanged, because the first catch
                    // rethrows UserException before the general wrapper can see it.
                    throw ExecutionUserException.ExportFilePathCouldNotBeFound();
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
                // The job joins the monitored list only once; a repeated call finds it already
                // present.
                if (!currentSession.ClientJobService.MonitoredJobs.Contains(this))
                {
                    currentSession.ClientJobService.MonitoredJobs.Add(this);
                }
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                // The timestamp uses HHmm with no colon, because colons are not allowed in Windows
                // file names.
                string defaultFileName = string.Format("Selection Rule Waterfall {0:yyyy-MM-dd HHmm}.xlsx", DateTime.Now);

                var xml = ClientJobService.GetClientJobDefinition(this.JobSummary.JobID);
                if (xml != null)
                {
                    var definition = PelneRex.Shared.Serialization.Deserializor.Deserialize(xml);
                    // A non-blank selection name replaces the timestamped default; for example,
                    // selection "Spring" gives "Spring Waterfall.xlsx". Any other definition type,
                    // or a null definition, keeps the default.
                    if(!string.IsNullOrWhiteSpace((definition as SelectionRuleWaterfallDefinition)?.Selection?.Name))
                    {
                        defaultFileName = $"{(definition as SelectionRuleWaterfallDefinition).Selection.Name} Waterfall.xlsx";
                    }
                }

                // The first filter matches any .xl* extension. DefaultExt and AddExtension add
                // ".xlsx" when the user types a name without an extension.
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Filter = $"{PelneRex.Client.Globalization.Shared.ExcelFiles}|*.xl*|{PelneRex.Client.Globalization.Shared.AllFiles}|*.*",
                    FilterIndex = 1,
                    Title = PelneRex.Client.Globalization.Shared.SaveSelectionRuleWaterfallReportAsWithEllipsis,
                    FileName = defaultFileName,
                    OverwritePrompt = true,
                    DefaultExt = "xlsx",
                    AddExtension = true
                };

                // The wait cursor is removed before the modal dialog so it does not stay up while
                // the user chooses a file.
                Mouse.OverrideCursor = null;
                var result = saveFileDialog.ShowDialog();
                // On Cancel nothing changes, but the job stays in the monitored list added above.
                if (result == DialogResult.OK)
                {  
                    // Storing the path and moving to PostActivityWaitingExecution lets the
                    // post-activity run InternalExecute against this file.
                    this.ExportFilePath = saveFileDialog.FileName;
                    this.IsPostActivityScheduled = true;
                    this.JobStatus = ClientJobViewModelStatus.PostActivityWaitingExecution;
                    this.CanReExecutePostActivity = false;
                    // Makes WPF re-evaluate its commands' CanExecute now that
                    // CanReExecutePostActivity is false.
                    CommandManager.InvalidateRequerySuggested();
                }
            }
            catch (Exception ex)
            {
                // Every failure, user exceptions included, is wrapped as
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
