/*
 * Downloads the file produced by a finished diagnostics data export job to a local path and then
 * lets the user open that saved file. InternalExecute fetches the job's serialized result and
 * checks that it is a DiagnosticsDataExportResult naming an export file. It then streams that file
 * to ExportFileWithPath through a FileIOHelper whose progress events drive PercentComplete.
 * ExportFileWithPath is shared state: it must be set before execution for any download to happen,
 * and ViewResults later hands the same path to the operating system shell.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.FileIO;
using PelneRex.Shared.Serialization;
using System;
using System.Diagnostics;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    public class DiagnosticsDataExportJobViewModel : ClientJobViewModelBase
    {
        private FileIOHelper _downloadHelper;
        private string _exportFileWithPath;
        public DiagnosticsDataExportJobViewModel(ClientJobSummary jobSummary, bool schedulePostActivity) : base(jobSummary, true, schedulePostActivity, false, false, true)
        {
            PostActivityName = "Download";
            ViewResultsIcon = "/PelneRex.Client;component/images/window_64.png";
            ViewResultsDescription = Client.Globalization.Shared.Download;
            IsPercentCompleteSupported = true;
        }

        private FileIOHelper DownloadHelper
        {
            get
            {
                return _downloadHelper;
            }

            set
            {
                // Assigning the same helper again returns here, so its progress handler is never
                // subscribed twice.
                if (_downloadHelper == value)
                {
                    return;
                }

                // Detaching the old helper first stops a replaced helper's progress events from
                // still moving this job's percentage.
                if (_downloadHelper != null)
                {
                    _downloadHelper.OnProgressChanged -= DownloadHelper_OnProgressChanged;
                }

                _downloadHelper = value;

                if (_downloadHelper != null)
                {
                    _downloadHelper.OnProgressChanged += DownloadHelper_OnProgressChanged;
                }
                RaisePropertyChanged("DownloadHelper");
            }
        }

        private void DownloadHelper_OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // The opening report has length 0; the percentage scale matches the file download job.
                if (e.Length > 0)
                {
                    // Multiplying by 100.0 first keeps the division in floating point, so 512 of
                    // 2048 bytes read gives 25.0.
                    PercentComplete = 100.0 * e.BytesRead / e.Length;
                }
            }
            catch (Exception ex)
            {
                // Failures are caught here so a bad progress update is reported through the UI
                // handler instead of escaping into the code that raised the event.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public string ExportFileWithPath
        {
            get
            {
                return _exportFileWithPath;
            }

            set
            {
                if (_exportFileWithPath == value)
                {
                    return;
                }

                _exportFileWithPath = value;
                RaisePropertyChanged("ExportFileWithPath");
            }
        }

        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                // Results are looked up by job ID, and a null reply becomes the "could not be
                // retrieved" error in the last else branch.
                var xml = ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (xml != null)
                {
                    var result = Deserializor.Deserialize(xml);
                    if (result is DiagnosticsDataExportResult diagnosticsDataExportResult)
                    {
                        if (!string.IsNullOrEmpty(diagnosticsDataExportResult.ExportFileName))
                        {
                            // With no destination path, nothing is downloaded and no error is
                            // raised, so HasResults keeps its earlier value.
                            if (!string.IsNullOrEmpty(ExportFileWithPath))
                            {
                                var diagnosticDataExportDownloadHelper = new FileIOHelper(currentSession);
                                // The helper is assigned through the property before
                                // ClusterDownload is called, so the progress handler is attached
                                // before any progress can be reported.
                                DownloadHelper = diagnosticDataExportDownloadHelper;
                                diagnosticDataExportDownloadHelper.ClusterDownload(diagnosticsDataExportResult.ExportFileName, ExportFileWithPath);
                                // The view-results action switches to its open presentation and
                                // results are flagged only after ClusterDownload returns without
                                // throwing.
                                ViewResultsDescription = Client.Globalization.Shared.OpenFolder;
                                ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
                                HasResults = true;
                            }
                        }
                        else
                        {
                            throw Client.Exceptions.ExecutionUserException.NoFileExportSummaryInformationAvailable();
                        }
                    }
                    else
                    {
                        throw Client.Exceptions.ExecutionPelneRexException.ResultsWereRetrievedFromServerButTheyAreNotConfigurationItemExportResults();
                    }
                }
                else
                {
                    throw Client.Exceptions.ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
                }
            }
            catch (Exception ex)
            {
                // The error is logged, then rethrown with a bare throw so callers still receive
                // the original exception and stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                if (!string.IsNullOrEmpty(ExportFileWithPath))
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo()
                    {
                        FileName = ExportFileWithPath,
                        UseShellExecute = true
                    });
                }
                else
                {
                    throw Client.Exceptions.ExecutionUserException.NoExportFileResultsAreAvailable();
                }
            }
            catch (Shared.Exceptions.UserException)
            {
                // UserException instances pass through unchanged, while any other failure, such as
                // the shell being unable to open the path, is wrapped in FailedToViewResults.
                throw;
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ExecutionUserException.FailedToViewResults(ex);
            }

        }
    }
}
