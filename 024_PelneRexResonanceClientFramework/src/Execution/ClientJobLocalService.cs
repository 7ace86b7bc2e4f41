/*
 * Tracks client jobs sent to the server and runs their client-side post-activity once the server
 * reports that a job is ready for it. SubmitJob sends the job definition through ClientJobService
 * and wraps the returned summary in a view model chosen by job type. It adds that view model to
 * MonitoredJobs when a post-activity is scheduled. A dispatcher timer on the UI thread refreshes
 * the status of each monitored job and hands the first job awaiting post-activity to a single
 * background worker. Failed polls lengthen the timer interval by exponential backoff, and the
 * worker's completion sends uncaught errors to the UI handler and refreshes command states.
 */
using System.Linq;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    public class ClientJobLocalService
    {
        /// <summary>
        /// There is a single worker, so only one post-activity runs at a time; the timer tick skips
        /// polling while the worker is busy.
        /// </summary>
        private readonly BackgroundWorker _executionWorker;
        private readonly DispatcherTimer _pollingTimer;
        private readonly ClientSession _currentSession;
        /// <summary>
        /// Counts consecutive failed ticks. It is set back to zero by any tick that succeeds, and
        /// also when it reaches MaxRetryAttempts.
        /// </summary>
        private int _pollingErrorRetryCount;
        private const int MaxRetryAttempts = 100;
        private const int MaxRetryDelaySeconds = 60;
        private const int BasePollingIntervalSeconds = 5;

        public ObservableCollection<IClientJobViewModel> MonitoredJobs { get; }

        public ClientJobLocalService(ClientSession currentSession)
        {
            try
            {
                _currentSession = currentSession;

                // The timer is bound to Application.Current's dispatcher, so ticks run on the UI
                // thread at idle priority. If Application.Current is null, the resulting exception
                // is wrapped by the catch below as FailedToCreateClientJobService.
                _pollingTimer = new DispatcherTimer(
                    DispatcherPriority.ApplicationIdle,
                    Application.Current.Dispatcher)
                {
                    Interval = TimeSpan.FromSeconds(BasePollingIntervalSeconds)
                };
                _pollingTimer.Tick += PollingTimer_Tick;

                _executionWorker = new BackgroundWorker();
                _executionWorker.DoWork += ExecutionWorker_DoWork;
                _executionWorker.RunWorkerCompleted += ExecutionWorker_RunWorkerCompleted;

                this.MonitoredJobs = new ObservableCollection<IClientJobViewModel>();

                // Polling starts at once, before any job has been submitted; ticks with an empty
                // MonitoredJobs simply restart the timer at the base interval.
                _pollingTimer.Start();
            }
            catch (Exception ex)
            {
                throw ExecutionPelneRexException.FailedToCreateClientJobService(ex);
            }
        }

        /// <summary>
        /// The wait cursor is set and cleared only when setMouseCursor is true, so callers that
        /// manage the cursor themselves can opt out.
        /// With groupJobsWithTheSameName, monitored jobs of the same name give way to the new one,
        /// so a repeat submission is watched once.
        /// </summary>
        public IClientJobViewModel SubmitJob(
            Guid objectID,
            IClientJobDefinition jobDefinition,
            bool showJobs = false,
            bool schedulePostActivity = true,
            byte[] attachment = null,
            bool isSystem = false,
            bool setMouseCursor = true,
            bool groupJobsWithTheSameName = false,
            bool waitForCompletion = false,
            bool showJobDetailWindowOnError = false)
        {
            try
            {
                if (setMouseCursor)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                }

                ClientJobSummary jobSummary;
                // isSystem reaches the server only on this path; the attachment call takes just
                // objectID, the XML and the bytes.
                if (attachment == null)
                {
                    jobSummary =
                        ClientJobService.SubmitClientJob(
                            objectID,
                            jobDefinition.GetXML(),
                            isSystem);
                }
                else
                {
                    jobSummary =
                        ClientJobService.SubmitClientJobWithAttachment(
                            objectID,
                            jobDefinition.GetXML(),
                            attachment);
                }

                var jobViewModel = GetClientJobViewModel(jobSummary, schedulePostActivity);
                // Only jobs with a scheduled post-activity are polled by the timer; other jobs are
                // still returned to the caller but are never refreshed here.
                if (jobViewModel.IsPostActivityScheduled)
                {
                    if (groupJobsWithTheSameName)
                    {
                        // ToList copies the matches first, so removing them does not alter the
                        // collection being enumerated. Jobs whose JobSummary is null never match.
                        foreach (var sameName in this.MonitoredJobs.Where(job => job.JobSummary?.Name == jobSummary.Name).ToList())
                        {
                            this.MonitoredJobs.Remove(sameName);
                        }
                    }
                    this.MonitoredJobs.Add(jobViewModel);
                }

                if (showJobs)
                {
                    UIHelper.ShowClientJobs(true);
                }

                // With waitForCompletion the call returns only once the server has run the job (its status is
                // read each second), so what the caller sets on the returned job is in place before its
                // post-activity runs; with showJobDetailWindowOnError a failed job opens the jobs window.
                while (waitForCompletion &&
                    (jobViewModel.JobStatus == ClientJobViewModelStatus.Waiting || jobViewModel.JobStatus == ClientJobViewModelStatus.Running))
                {
                    // The sleep blocks the calling thread. When SubmitJob is called from the UI
                    // thread, timer ticks and rendering wait until the job leaves Waiting and
                    // Running.
                    System.Threading.Thread.Sleep(1000);
                    jobViewModel.JobSummary = ClientJobService.GetClientJobStatus(jobViewModel.JobSummary.JobID);
                }

                if (showJobDetailWindowOnError && jobViewModel.JobStatus == ClientJobViewModelStatus.Failed)
                {
                    UIHelper.ShowClientJobs(true);
                }

                return jobViewModel;
            }
            catch (Exception ex)
            {
                // Any failure is wrapped as FailedToAddNewClientJob, including a failed status
                // read inside the wait loop, and the finally block still clears the cursor.
                throw ExecutionPelneRexException.FailedToAddNewClientJob(ex);
            }
            finally
            {
                if (setMouseCursor)
                {
                    Mouse.OverrideCursor = null;
                }
            }
        }

        public static IClientJobViewModel GetClientJobViewModel(ClientJobSummary jobSummary, bool schedulePostActivity)
        {
            // Matching is case-insensitive through ToLower, so "File Download" becomes "file
            // download" and yields ClientFileDownloadJobViewModel. A null JobType throws
            // NullReferenceException. Several types are built without schedulePostActivity, so the
            // flag has no effect on them.
            switch (jobSummary.JobType.ToLower())
            {
                case "selection rule export":
                case "rule export":
                    return new SelectionRuleExportJobViewModel(jobSummary, schedulePostActivity);
                case "selection rule waterfall":
                    return new SelectionRuleWaterfallJobViewModel(jobSummary, schedulePostActivity);
                case "rule count":
                    return new SelectionRuleCountJobViewModel(jobSummary);
                case "aml model builder":
                    return new ModelProjectJobViewModel(jobSummary);
                case "workflow waterfall report":
                    return new WorkflowWaterfallJobViewModel(jobSummary, schedulePostActivity);
                case "catalog re-sync":
                    return new CatalogSynchJobViewModel(jobSummary, schedulePostActivity);
                case "connectivity test":
                    return new ConnectivityTestJobViewModel(jobSummary);
                case "joins refresh":
                    return new JoinsRefreshJobViewModel(jobSummary, schedulePostActivity);
                case "validate channels":
                    return new ValidateChannelsJobViewModel(jobSummary);
                case "validate audience definitions":
                    return new ValidateDataflowJobViewModel(jobSummary, schedulePostActivity);
                case "email delivery test":
                    return new EmailDeliveryCheckJobViewModel(jobSummary);
                case "fulfillment test":
                    return new FulfillmentTestJobViewModel(jobSummary);
                case "email link test":
                    return new TestContentLinksJobViewModel(jobSummary);
                case "re-subscribe contacts":
                    return new ResubscribeChannelContactsJobViewModel(jobSummary);
                case "file download":
                    return new ClientFileDownloadJobViewModel(jobSummary, schedulePostActivity);
                case "upload file to ecp":
                    return new ClientFileUploadJobViewModel(jobSummary, schedulePostActivity);
                case "publish to web":
                    return new PublishJobViewModel(jobSummary, schedulePostActivity);
                case "download asset from ecp":
                    return new DownloadExternalContentToAssetJobViewModel(jobSummary, schedulePostActivity);
                case "upload asset to ecp":
                    return new UploadAssetToExternalContentJobViewModel(jobSummary, schedulePostActivity);
                case "file export":
                    return new StorageItemExportJobViewModel(jobSummary, schedulePostActivity);
                case "workflow diagnostics":
                    return new WorkflowDiagnosticsJobViewModel(jobSummary, schedulePostActivity);
                case "file external copy":
                    return new StorageItemExternalCopyJobViewModel(jobSummary);
                case "file import":
                    return new StorageItemImportJobViewModel(jobSummary, schedulePostActivity);
                case "refresh value list":
                    return new ManagedListJobViewModel(jobSummary, schedulePostActivity);
                case "joins audit":
                    return new JoinsAuditJobViewModel(jobSummary);
                case "telemetry report":
                    return new TelemetryDownloadJobViewModel(jobSummary, schedulePostActivity);
                case "scheduled triggers report":
                    return new TriggerReportDonwloadJobViewModel(jobSummary, schedulePostActivity);
                case "export tenant items":
                    return new TenantExportJobViewModel(jobSummary, schedulePostActivity);
                case "update attributes in nlp model":
                case "update interaction ai model":
                    return new UpdateModelAttributesJobViewModel(jobSummary, schedulePostActivity);
                case "rule nlp creation":
                    return new SelectionRuleNLPJobViewModel(jobSummary, schedulePostActivity);
                case "interaction workflow ai creation":
                    return new InteractionWorkflowAIJobViewModel(jobSummary, schedulePostActivity);
                case "data import data load":
                    return new DataImportDataLoadJobViewModel(jobSummary);
                case "configuration item export":
                    return new ConfigurationItemExportJobViewModel(jobSummary, schedulePostActivity);
                case "diagnostics information":
                    return new DiagnosticsDataExportJobViewModel(jobSummary, schedulePostActivity);
                case "sample database table":
                case "remove staged content":
                case "offline configuration":
                case "data viewer":
                case "get single customer view":
                case "broadcast response":
                case "validate sql expression":
                case "analysis panel refresh":
                case "cache attribute values":
                case "unpublish":
                case "delete staged email offer content":
                case "update cached attribute list table":
                case "perform single customer view search":
                    // These listed types get the base view model with CanAccessResults set to
                    // false. Unlisted types fall to the default branch, which gives the base view
                    // model with its own default CanAccessResults.
                    return new ClientJobViewModel(jobSummary) { CanAccessResults = false };
                default:
                    return new ClientJobViewModel(jobSummary);
            }
        }

        private void PollingTimer_Tick(object? sender, EventArgs e)
        {
            try
            {
                // While a post-activity runs, the timer keeps running but the tick does nothing,
                // so polling resumes on the first tick after the worker is free.
                if (!_executionWorker.IsBusy)
                {
                    // The timer stays stopped for the whole poll and is restarted with a fresh
                    // interval on both the success path and the catch path.
                    _pollingTimer.Stop();

                    IClientJobViewModel? executableJob = null;
                    Exception? statusError = null;
                    foreach (var job in this.MonitoredJobs)
                    {
                        try
                        {
                            job.JobSummary = ClientJobService.GetClientJobStatus(job.JobSummary.JobID);
                        }
                        catch (Exception statusEx)
                        {
                            // Only the first status error is kept. A job whose status read fails
                            // is skipped, and the remaining jobs are still polled.
                            statusError ??= statusEx;
                            continue;
                        }
                        if (job.JobStatus == ClientJobViewModelStatus.PostActivityWaitingExecution)
                        {
                            // Breaking here means at most one job starts per tick, and jobs later
                            // in the list are not refreshed on this tick.
                            _executionWorker.RunWorkerAsync(job);
                            executableJob = job;
                            break;
                        }
                    }

                    if (statusError != null)
                    {
                        // ExceptionDispatchInfo rethrows with the original stack trace and sends
                        // the tick into the backoff path. This happens even if a job was handed to
                        // the worker in the same tick.
                        ExceptionDispatchInfo.Capture(statusError).Throw();
                    }

                    // Reset retry count on successful operation
                    _pollingErrorRetryCount = 0;
                    _pollingTimer.Interval = TimeSpan.FromSeconds(BasePollingIntervalSeconds);
                    _pollingTimer.Start();
                }
            }
            catch (Exception ex)
            {
                // The counter is raised before the message is built, so the first failure is
                // logged as attempt 1/100.
                _pollingErrorRetryCount++;
                var handlingMessage = $"Client job polling error (Attempt {_pollingErrorRetryCount}/{MaxRetryAttempts})";
                LoggerHelper.HandleException(ex, handlingMessage);

                if (_pollingErrorRetryCount >= MaxRetryAttempts)
                {
                    // The counter is cleared before the delay is computed. After the hundredth
                    // failure the delay is 2^(-1) * 5 = 2.5 seconds, and the backoff then climbs
                    // again from there.
                    _pollingErrorRetryCount = 0;
                    // Show user-facing exception after max retries reached
                    AppMessageExceptionHandler.HandleUIException(ex, $"Client job polling has failed {MaxRetryAttempts} times. Resetting retry counter.");
                }

                // Calculate exponential backoff delay
                var backoffSeconds = Math.Min(
                    Math.Pow(2, _pollingErrorRetryCount - 1) * BasePollingIntervalSeconds,
                    MaxRetryDelaySeconds);
                
                // With a count of 1, 2, 3 and 4 the delay is 5, 10, 20 and 40 seconds. From the
                // fifth failure on, 2^4 * 5 = 80 is capped at 60 seconds.
                _pollingTimer.Interval = TimeSpan.FromSeconds(backoffSeconds);
                _pollingTimer.Start();
            }
        }

        private void ExecutionWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            // An argument that is not a job view model is ignored, and the worker completes
            // without doing anything.
            if (e.Argument is IClientJobViewModel clientJob)
            {
                try
                {
                    // This runs on a thread-pool thread. Exceptions from the post-activity are
                    // logged and swallowed here, so they never reach e.Error in the completion
                    // handler.
                    clientJob.ExecutePostActivity(_currentSession);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
        }

        /// <summary>
        /// BackgroundWorker raises completion on the context captured by RunWorkerAsync. Since the
        /// worker was started from a dispatcher tick, this handler runs on the UI thread.
        /// </summary>
        private void ExecutionWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    // Rethrowing routes any error that escaped DoWork into the UI handler in the
                    // catch block below.
                    throw e.Error;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Makes WPF re-evaluate CanExecute for all commands after every post-activity,
                // failed or not, since the post-activity may have changed what commands can do.
                CommandManager.InvalidateRequerySuggested();
            }
        }
    }
}
