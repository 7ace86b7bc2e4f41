/*
 * Moves a channel run's text files to Marigold as batch imports, then polls each import until the
 * platform reports it done, creates and fills seed lists, and builds campaign names. Data goes
 * from .txt files in the working directory, through the definition streams from
 * GetBatchImportDefinition, into ApiProviderInstance calls. The import reports that come back
 * supply the row counts and log lines. Seed upload and import monitoring both poll every five
 * seconds and stop early when the process progress checkpoint declines to continue. Failures from
 * the retryable HTTP client pass through ReThrowError, which turns them into
 * MarigoldPelneRexException with the server's reason attached.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;

using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    public static partial class MarigoldHelper
    {
        #region Variables

        const string EmailValidatorRegexPattern = @"^([a-zA-Z0-9_\-\.$+]+(?<!\.))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,10}|[0-9]{1,3})(\]?)$";
        #endregion Variables

        #region Extension Methods

        /// <summary>
        /// Populates the top level assets.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="source">The source.</param>
        public static void PopulateTopLeveAssets(this Dictionary<Guid, int> destination, IReadOnlyDictionary<Guid, int> source)
        {
            // Copies each source entry into the destination. Keys already in the destination keep
            // their existing value.
            foreach (KeyValuePair<Guid, int> item in source)
            {
                // TryAdd does not throw on a duplicate key and does not overwrite. For example, if
                // destination holds {A: 1} and source holds {A: 5, B: 2}, the result is {A: 1, B:
                // 2}.
                destination.TryAdd(item.Key, item.Value);
            }
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// Builds an exception rather than throwing one, so each caller decides whether to throw it
        /// or store it. The message is the original text plus a "Reason:" line taken from the HTTP
        /// response body.
        /// </summary>
        internal static MarigoldPelneRexException ReThrowError(this RetryableHttpClientPelneRexException rEx)
        {
            StringBuilder messageBuilder = new StringBuilder(rEx.Message);

            // With no response body there is nothing to add, so the result carries only the
            // original message and no inner exception.
            if (rEx.Content == null)
            {
                return new MarigoldPelneRexException(rEx.Message);
            }

            PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts.FaultMessage error = null;
            // First tries to read the body as a JSON fault contract. Any parse failure is
            // swallowed and leaves error null, so the raw-text fallback below applies.
            try
            {
                DataContractJsonSerializer dcjs = new DataContractJsonSerializer(typeof(PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts.FaultMessage));
                error = dcjs.ReadObject(rEx.Content) as PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts.FaultMessage;
            }
            catch (Exception)
            {
            }

            string content = error?.Message;
            // The raw body can only be reread if the stream can seek back to the start. If it
            // cannot, and parsing failed, content stays null and the "Reason:" line is followed by
            // an empty line.
            if (error == null && rEx.Content.CanSeek)
            {
                rEx.Content.Position = 0;
                using StreamReader sr = new StreamReader(rEx.Content);
                content = sr.ReadToEnd();
            }
            messageBuilder.AppendLine("Reason: ");
            messageBuilder.AppendLine(content?.Trim());

            // The retryable exception is kept as the inner exception, so the original stack and
            // response remain available.
            return new MarigoldPelneRexException(messageBuilder.ToString(), rEx);
        }

        #endregion Private Helpers

        /// <summary>
        /// Returns true only when the process-level environment variable is exactly "1". An unset
        /// variable, "true" or " 1" all give false.
        /// </summary>
        public static bool IsTestExportMode()
        {
            var t = Environment.GetEnvironmentVariable("NORTALIA_Marigold_IsTestExportMode", EnvironmentVariableTarget.Process);
            return string.Equals("1", t);
        }

        #region Upload Seeds

        /// <summary>
        /// Uploads the seeds.
        /// </summary>
        /// <param name="actionInstance">The action instance.</param>
        /// <param name="seedFilterId">The seed filter id.</param>
        /// <param name="batchImportTypeId">The batch import type id.</param>
        /// <param name="batchImportEncoding">The batch import encoding.</param>
        /// <param name="isTest">if set to <c>true</c> [is test].</param>
        private static void UploadSeeds(this ActionInstanceMarigold actionInstance, out long? seedFilterId, string batchImportTypeId = "FILE", string batchImportEncoding = "UTF8", bool isTest = false)
        {
            // Null is the result for every early exit: no seeds file, cancellation at the
            // checkpoint, and any path that never reaches the audience filter lookup.
            seedFilterId = default;

            // Find seeds file.
            actionInstance.ResolvePrimaryWorkingDirectory(out string workingPath, isTest);
            // Takes the first .txt file in the working directory whose name ends with
            // "_SEEDS.txt". UploadContacts skips exactly these files, so seeds and contacts never
            // go into the same import.
            var seedsFile = Directory.GetFiles(workingPath, "*.txt").FirstOrDefault(f => f.EndsWith("_SEEDS.txt"));
            if (string.IsNullOrEmpty(seedsFile) || !System.IO.File.Exists(seedsFile))
            {
                return;
            }

            // Both casts assume this action runs as a channel execution under a dataflow process
            // instance. Any other type throws InvalidCastException.
            var channel = (IChannelMarigold)((ActionChannelExecution)actionInstance.ProcessAction).Channel;
            var seedInstance = (IProcessInstanceDataflow)actionInstance.ProcessInstance;

            // The import name base is the file name up to its first dot. For example,
            // "Run7_SEEDS.txt" gives "Run7_SEEDS", but "a.b_SEEDS.txt" gives only "a".
            var name = new FileInfo(seedsFile).Name.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries).First();
            var batchImportName = GetBatchImportName(channel, isTest, isWorkflowEnabled: false, isSeeds: true, ensureUnique: true, name);

            PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts.BatchImportReport report;
            long fileLength;
            // The definition stream is disposed as soon as the upload call returns. The upload
            // passes a zero maximum duration and is not timed, so the later polling loop decides
            // when the import has finished.
            using (var s = GetBatchImportDefinition(channel, actionInstance.ApiProviderInstance.GetFolderId(channel.SelectedBatchImportFolderInfo), batchImportName, seedsFile, out fileLength, batchImportTypeId, batchImportEncoding))
                report = actionInstance.ApiProviderInstance.UploadContacts(s, 0, false);
            actionInstance.LogCurrentActivity($"Exported '{name}' file ({fileLength} bytes) containing seed(s) uploaded:- Successful");

            // The platform reports the import as finished only when the status reads "DONE",
            // compared without regard to case. A failed or error status ends the upload with an
            // exception. Any other status keeps this loop polling every 5 seconds until the
            // progress checkpoint stops it.
            while (!string.Equals(report.ImportStatus, "DONE", StringComparison.InvariantCultureIgnoreCase))
            {
                // Matches "FAIL" or "ERROR" anywhere in the status, ignoring case, so a status
                // such as "FAILED_VALIDATION" ends the upload. A null status skips this check and
                // keeps polling.
                if (report.ImportStatus != null && (report.ImportStatus.IndexOf("FAIL", StringComparison.InvariantCultureIgnoreCase) >= 0 || report.ImportStatus.IndexOf("ERROR", StringComparison.InvariantCultureIgnoreCase) >= 0))
                {
                    throw new MarigoldPelneRexException("Seed batch import '" + report.ImportName + "' ended with status '" + report.ImportStatus + "'");
                }
                actionInstance.LogCurrentActivity($"Checking seed batch import '{report.ImportName}' with status:- {report.ImportStatus}. Will retry in 5 seconds...");
                Thread.Sleep(5000);

                // Here the checkpoint runs after the sleep, so a cancel request can take up to
                // five seconds to be noticed. A refused checkpoint returns with a null
                // seedFilterId, and the seeds file stays on disk.
                if (!seedInstance.RaiseStartProgressCheckPoint())
                {
                    // The action's state copies Stopped only when the whole process is stopped.
                    // Other refusals leave the action state unchanged.
                    if (actionInstance.ProcessInstance.CurrentState == PelneRex.Resonance.Process.Base.ProcessInstance.ProcessState.Stopped)
                    {
                        actionInstance.CurrentState = PelneRex.Resonance.Process.Base.ProcessInstance.ProcessState.Stopped;
                    }
                    LoggerHelper.Log(Shared.ExecutionCancellingOnUserRequest, TraceEventType.Information, "Business Error");
                    return;
                }

                report = actionInstance.ApiProviderInstance.GetBatchImportReport(report.ImportId);
            }
            actionInstance.LogCurrentActivity($"Checking seed batch import '{report.ImportName}' with status:- {report.ImportStatus}");

            // The seed filter is looked up by the import name, so this relies on the platform
            // creating a filter named after the finished import.
            var audienceFilter = actionInstance.ApiProviderInstance.GetAudienceFilter(report.ImportName);
            if (audienceFilter == null)
            {
                throw new MarigoldPelneRexException("Seed filter not found using batch import '" + report.ImportName + "'");
            }
            seedFilterId = audienceFilter.FilterId;

            // The seeds file is deleted only after the filter id is found. A later run in the same
            // folder therefore does not upload the same seeds again, while a failed run leaves the
            // file in place for a retry.
            DeleteFiles([seedsFile]);

            return;
        }

        #endregion

        /// <summary>
        /// Uploads the contacts.
        /// </summary>
        /// <param name="actionInstance">The action instance.</param>
        /// <param name="uploadWorkingFolder"></param>
        /// <param name="batchImportTypeId">The batch import type id.</param>
        /// <param name="batchImportEncoding">The batch import encoding.</param>
        /// <param name="isTest">if set to <c>true</c> [is test].</param>
        /// <param name="isTimed">if set to <c>true</c> [is timed].</param>
        /// <param name="maximumDuration">The maximum duration.</param>
        /// <returns></returns>
        public static Model.FileUploadResults UploadContacts(this ActionInstanceMarigold actionInstance, string uploadWorkingFolder, string batchImportTypeId = "FILE", string batchImportEncoding = "UTF8", bool isTest = false, bool isTimed = false, int maximumDuration = 0)
        {
            // Errors for a single file are caught inside the loop and counted. This outer catch
            // only sees failures outside it, such as a missing upload folder in
            // Directory.GetFiles, and those are logged and rethrown.
            try
            {
                Model.FileUploadResults results = new Model.FileUploadResults();
                List<PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts.BatchImportReport> reports = new List<PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts.BatchImportReport>();

                var channel = (IChannelMarigold)((ActionChannelExecution)actionInstance.ProcessAction).Channel;

                // Every .txt file except the seeds file counts as a contact file. Each one becomes
                // its own batch import and its own report.
                IEnumerable<string> processDataFiles = Directory.GetFiles(uploadWorkingFolder, "*.txt").Where(f => !f.EndsWith("_SEEDS.txt"));

                long fileLength = 0;
                // Holds the name stem of the file being processed. It is set before the upload, so
                // if the upload fails, the failure is recorded against that file.
                string lastFileError = string.Empty;
                foreach (string filePath in processDataFiles)
                {
                    try
                    {
                        // A file deleted after enumeration fails here, and that failure is counted
                        // like any other per-file error.
                        if (string.IsNullOrWhiteSpace(filePath) || !System.IO.File.Exists(filePath))
                        {
                            throw MarigoldPelneRexException.ExportFileNotFound();
                        }

                        lastFileError = new FileInfo(filePath).Name.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries).First();
                        var name = GetBatchImportName(channel, isTest, false, false, true, lastFileError);

                        using Stream batchImportDefinition = GetBatchImportDefinition(
                            channel,
                            actionInstance.ApiProviderInstance.GetFolderId(channel.SelectedBatchImportFolderInfo),
                            name,
                            filePath,
                            out fileLength,
                            batchImportTypeId,
                            batchImportEncoding
                        );

                        // maximumDuration and isTimed are passed straight to the provider. With
                        // the defaults, zero and false, the call behaves like the seed upload.
                        var report = actionInstance.ApiProviderInstance.UploadContacts(batchImportDefinition, maximumDuration, isTimed);
                        reports.Add(report);
                        report.FileLength = fileLength;
                        // SuccessCount means the platform accepted the upload. It does not mean
                        // the import finished; MonitorBatchImport checks that later.
                        results.SuccessCount++;
                    }
                    catch (RetryableHttpClientPelneRexException reHttpEx)
                    {
                        LoggerHelper.HandleException(reHttpEx);
                        results.ErrorCount++;
                        // LastError, LastFileLength and LastFileError are overwritten by each
                        // failure, so with several failed files only the last one is kept, while
                        // ErrorCount counts all of them.
                        results.LastError = ReThrowError(reHttpEx);
                        results.LastFileLength = fileLength;
                        results.LastFileError = lastFileError;
                        continue;
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex);
                        results.ErrorCount++;
                        results.LastError = ex;
                        results.LastFileLength = fileLength;
                        results.LastFileError = lastFileError;
                        continue;
                    }
                }

                results.ImportReports = reports;

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Monitors the batch import.
        /// </summary>
        /// <param name="actionInstanceChannel">The action instance.</param>
        /// <param name="batchImportIds">The batch import ids.</param>
        /// <param name="totalRowCountSuccessful">The total row count successful.</param>
        /// <param name="totalRowCountError">The total row count error.</param>
        public static void MonitorBatchImport(this ActionInstanceMarigold actionInstanceChannel, List<long> batchImportIds, out long totalRowCountSuccessful, out long totalRowCountError)
        {
            // The totals start at zero, so a caller that catches the rethrown exception still sees
            // the sum of the imports already monitored.
            totalRowCountSuccessful = 0;
            totalRowCountError = 0;

            // Declared outside the try so the finally block can log a duration even when the cast
            // or the monitoring throws.
            Stopwatch originalGenerationTime = null;
            string channelLabel = null;
            try
            {
                var actionInstance = (ActionChannelExecution)actionInstanceChannel.ProcessAction;

                List<Exception> errors = new List<Exception>();
                channelLabel = actionInstance.Channel.ChannelLabel;

                originalGenerationTime = new Stopwatch();
                originalGenerationTime.Start();

                actionInstanceChannel.LogCurrentActivity("Pelnerex processing complete, handed over to [" + channelLabel + "]", true);
                // Imports are monitored one after another. The per-import overload returns its
                // failure through an out value instead of throwing, so a failed import does not
                // stop the others from being checked or counted.
                foreach (long batchImportId in batchImportIds)
                {
                    MonitorBatchImport(actionInstanceChannel, batchImportId, out long importSuccess, out long importError, out Exception error);
                    totalRowCountSuccessful += importSuccess;
                    totalRowCountError += importError;
                    if (error != null)
                    {
                        errors.Add(error);
                    }
                }

                if (errors.Any())
                {
                    // Only the last failure is thrown. Earlier ones were already logged by the
                    // per-import overload, and their row counts are already in the totals.
                    throw errors.Last();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, and is skipped only when the method fails
                // before the stopwatch is created.
                if (originalGenerationTime != null)
                {
                    originalGenerationTime.Stop();
                    // The format puts days first, then hours, minutes and seconds. For example, 1
                    // day, 2 h, 3 min and 4 s is logged as "1:02:03:04".
                    TimeSpan ts = originalGenerationTime.Elapsed;

                    // Format and display the TimeSpan value.
                    string elapsedTime = String.Format("{3:d}:{0:00}:{1:00}:{2:00}",
                        ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
                    actionInstanceChannel.LogCurrentActivity("[" + channelLabel + "] processing complete: duration " + elapsedTime);
                }
            }
        }

        /// <summary>
        /// Monitors the batch import.
        /// </summary>
        /// <param name="actionInstanceChannel">The action instance.</param>
        /// <param name="batchImportId">The batch import id.</param>
        /// <param name="totalRowCountSuccessful">The total row count successful.</param>
        /// <param name="totalRowCountError">The total row count error.</param>
        /// <param name="error">The error.</param>
        private static void MonitorBatchImport(this ActionInstanceMarigold actionInstanceChannel, long batchImportId, out long totalRowCountSuccessful, out long totalRowCountError, out Exception error)
        {
            // Outputs are reset first because any exception below is caught, and the caller still
            // reads all three values.
            totalRowCountError = 0;
            totalRowCountSuccessful = 0;
            error = null;
            try
            {
                var processInstanceState = (IProcessInstanceDataflow)actionInstanceChannel.ProcessInstance;

                var report = actionInstanceChannel.ApiProviderInstance.GetBatchImportReport(batchImportId);

                // The first report is fetched before the loop, so an import that is already DONE
                // skips polling altogether.
                while (!string.Equals(report.ImportStatus, "DONE", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (report.ImportStatus != null && (report.ImportStatus.IndexOf("FAIL", StringComparison.InvariantCultureIgnoreCase) >= 0 || report.ImportStatus.IndexOf("ERROR", StringComparison.InvariantCultureIgnoreCase) >= 0))
                    {
                        throw new MarigoldPelneRexException("Batch import '" + report.ImportName + "' ended with status '" + report.ImportStatus + "'");
                    }
                    actionInstanceChannel.LogCurrentActivity(string.Format(Shared.CheckingBatchImportWithStatusWillRetryIn5Seconds, report.ImportName, report.ImportStatus), true);

                    // Unlike the seed upload, this loop checks the checkpoint before sleeping. On
                    // cancellation it returns with zero counts and a null error, so the caller
                    // treats the import as neither failed nor productive.
                    if (!processInstanceState.RaiseStartProgressCheckPoint())
                    {
                        if (actionInstanceChannel.ProcessInstance.CurrentState == Resonance.Process.Base.ProcessInstance.ProcessState.Stopped)
                        {
                            actionInstanceChannel.CurrentState = Resonance.Process.Base.ProcessInstance.ProcessState.Stopped;
                        }
                        LoggerHelper.Log(Shared.ExecutionCancellingOnUserRequest, TraceEventType.Information, "Business Error");
                        return;
                    }

                    Thread.Sleep(5000);

                    report = actionInstanceChannel.ApiProviderInstance.GetBatchImportReport(batchImportId);
                }
                // BatchImportName is overwritten for each completed import, so after the public
                // overload's loop it holds the name of the last one that finished.
                actionInstanceChannel.BatchImportName = report.ImportName;
                actionInstanceChannel.ProcessInstance.ProcessStageComplete(true);

                StringBuilder stringBuilder = new StringBuilder(128);
                stringBuilder.AppendLine(Shared.BatchImportCompleted);
                stringBuilder.AppendFormat(Shared.ImportId, report.ImportId).AppendLine();
                stringBuilder.AppendFormat(Shared.ImportName, report.ImportName).AppendLine();
                stringBuilder.AppendFormat(Shared.ImportStatus, report.ImportStatus).AppendLine();
                // Without import statistics both counts stay zero, which leads to the no-records
                // exception below.
                var importStats = report.ImportStat?.ImportStatMetrics;
                if (importStats != null)
                {
                    var errRowCount = importStats.Where(s => s.Name == "ERRORS").FirstOrDefault();
                    var fileRowCount = importStats.Where(s => s.Name == "FILE_ROWS").FirstOrDefault();
                    if (fileRowCount != null)
                    {
                        // The successful count starts as the total file row count. The error rows
                        // are then subtracted from it.
                        totalRowCountSuccessful = fileRowCount.Value;
                    }
                    if (errRowCount != null)
                    {
                        totalRowCountError = errRowCount.Value;
                    }
                    // Subtracts only when the result cannot go negative. FILE_ROWS 100 and ERRORS
                    // 3 give 97 successful. FILE_ROWS 100 and ERRORS 120 leave 100 successful and
                    // 120 errors.
                    if (totalRowCountSuccessful >= totalRowCountError)
                    {
                        totalRowCountSuccessful -= totalRowCountError;
                    }
                    stringBuilder.AppendFormat(Shared.ImportRowsSuccessful, totalRowCountSuccessful).AppendLine();
                    stringBuilder.AppendFormat(Shared.ImportRowsError, totalRowCountError);
                }
                actionInstanceChannel.LogCurrentActivity(stringBuilder.ToString(), true);

                // This exception is caught by the general catch below and returned through error.
                // Zero imported rows therefore counts as a failure for this import without
                // stopping the other imports.
                if (totalRowCountSuccessful == 0)
                {
                    throw MarigoldPelneRexException.NoRecordsWereImportedSuccessfully();
                }
            }
            catch (RetryableHttpClientPelneRexException reHttpEx)
            {
                LoggerHelper.HandleException(reHttpEx);
                // The converted exception is stored rather than thrown, which keeps the
                // out-parameter contract the public overload relies on.
                error = ReThrowError(reHttpEx);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                error = ex;
            }
        }

        #region Create Seed

        /// <summary>
        /// Uploads the seeds.
        /// </summary>
        /// <param name="actionInstanceChannel">The action instance.</param>
        /// <param name="invalidSeeds">The invalid seeds.</param>
        /// <param name="isTest">if set to <c>true</c> [is test].</param>
        /// <param name="seedFilterId">The seed filter id.</param>
        public static void UploadSeeds(this ActionInstanceMarigold actionInstanceChannel, int invalidSeeds, bool isTest, out long? seedFilterId)
        {
            // Stays null when there are no seeds, when all seeds are invalid, or when the inner
            // upload finds no file or is cancelled.
            seedFilterId = default;
            try
            {
                var actionInstance = (ActionChannelExecution)actionInstanceChannel.ProcessAction;

                var allSeedGroups = actionInstance.SeedGroups;
                var seeds = SeedsHelper.GetLatestSeeds(actionInstanceChannel.ProcessInstance.OperationalDatabase.ConnectionString, allSeedGroups);

                // Skips the upload when no seeds are returned or when every seed is invalid. For
                // example, 4 seeds with invalidSeeds 4 return at once, while 4 with 1 invalid go
                // on and log 3.
                if (seeds == null || !seeds.Any() || (invalidSeeds == seeds.Count))
                {
                    return;
                }

                actionInstanceChannel.LogCurrentActivity($"Attempt to upload seeds: - {seeds.Count - invalidSeeds}");

                // The batch import type and encoding come from application settings here, not from
                // the private overload's defaults.
                actionInstanceChannel.UploadSeeds(out long? seedFilterIdTemp, AppSettingsConfig.Plugins.Marigold.BatchImportTypeId, AppSettingsConfig.Plugins.Marigold.BatchImportEncoding, isTest);

                if (!seedFilterIdTemp.HasValue)
                {
                    return;
                }

                seedFilterId = seedFilterIdTemp;
                actionInstanceChannel.LogCurrentActivity($"Uploading seeds complete with filter id: - {seedFilterId}");
            }
            catch (RetryableHttpClientPelneRexException reHttpEx)
            {
                LoggerHelper.HandleException(reHttpEx);
                throw ReThrowError(reHttpEx);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Creates the seed list.
        /// </summary>
        /// <param name="actionInstanceChannel">The action instance.</param>
        /// <param name="invalidSeeds">The invalid seeds.</param>
        /// <param name="seedId">The seed list id.</param>
        public static void CreateSeed(this ActionInstanceMarigold actionInstanceChannel, int invalidSeeds, out long? seedId)
        {
            // Stays null for the same no-seed and all-invalid cases as UploadSeeds, and whenever
            // CreateSeeds yields no id.
            seedId = default;
            try
            {
                var actionInstance = (ActionChannelExecution)actionInstanceChannel.ProcessAction;

                var allSeedGroups = actionInstance.SeedGroups;
                var seeds = SeedsHelper.GetLatestSeeds(actionInstanceChannel.ProcessInstance.OperationalDatabase.ConnectionString, allSeedGroups);

                if (seeds == null || !seeds.Any() || (invalidSeeds == seeds.Count))
                {
                    return;
                }

                actionInstanceChannel.LogCurrentActivity("Attempt to create seed list");

                // The seed list is tied to the current client id and this channel execution's id.
                // The success log below runs only when an id comes back.
                CreateSeeds(actionInstanceChannel.ApiProviderInstance,
                            actionInstanceChannel.GetCurrentClientID(),
                            actionInstanceChannel.ChannelExecutionID, out seedId, out string seedName, false);

                if (!seedId.HasValue)
                {
                    return;
                }

                actionInstanceChannel.LogCurrentActivity(string.Format(Shared.SeedListCreated, seedName, seedId));
            }
            catch (RetryableHttpClientPelneRexException reHttpEx)
            {
                LoggerHelper.HandleException(reHttpEx);
                throw ReThrowError(reHttpEx);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Adds the seed recipients.
        /// </summary>
        /// <param name="actionInstanceChannel">The action instance.</param>
        /// <param name="seedId">The seed list id.</param>
        /// <param name="isTest">if set to <c>true</c> [is test].</param>
        public static void AddSeedRecipients(this ActionInstanceMarigold actionInstanceChannel, long seedId, bool isTest)
        {
            try
            {
                // Zero is the "no seed list" value, so recipients are added only after CreateSeed
                // has produced a real id.
                if(seedId == default)
                {
                    return;
                }

                actionInstanceChannel.ResolvePrimaryWorkingDirectory(out string workingPath, isTest);

                // Recipients are read from the same working directory that
                // ResolvePrimaryWorkingDirectory gives the seed upload, chosen by the same isTest
                // flag.
                AddRecipientsToSeedList(actionInstanceChannel.ApiProviderInstance, workingPath, seedId, out long numberOfRecipientsAdded);

                actionInstanceChannel.LogCurrentActivity(string.Format(Shared.RecipientSAddedToASeedList, seedId, numberOfRecipientsAdded));
            }
            catch (RetryableHttpClientPelneRexException reHttpEx)
            {
                LoggerHelper.HandleException(reHttpEx);
                throw ReThrowError(reHttpEx);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        #endregion

        #region Cleanup

        public static void CleanupTestCampaign(this ActionInstanceMarigold actionInstance)
        {
            ActionChannelExecution actionInstanceChannel;
            try
            {
                // Only test fulfillment runs clean up. For any other run this method does nothing.
                if (actionInstance.IsTestFulfillmentInstance == false)
                {
                    return;
                }

                using (var context = ContextHelper.GetClientOpsContext(actionInstance.ProcessInstance.ConnectionStrings.OperationDatabase, false, false))
                {
                    actionInstanceChannel = (ActionChannelExecution)actionInstance.ProcessAction;
                    // Removes every personalised content template record for this channel and
                    // content template group. The group id is compared as a string, so it must
                    // match the stored text form exactly.
                    var records = context.PersonalizeContentTemplateRecords
                        .Where(p => p.ChannelID == actionInstanceChannel.Channel.ID && p.ContentTemplateGroupID == actionInstance.ContentTemplateGroupId.ToString());
                    context.PersonalizeContentTemplateRecords.RemoveRange(records);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Cleanup errors are traced but never rethrown, so a failed cleanup cannot fail
                // the run that called it.
                Trace.TraceError(typeof(ActionInstanceMarigold).FullName + Environment.NewLine + ex);
            }
        }
        #endregion Cleanup

        #region Generate Campaign Name

        private static Guid GetCurrentClientID(this IActionInstanceChannelExecution actionInstanceChannel)
        {
            // Uses the dataflow process instance's ClientID. If the instance is not a dataflow
            // instance, or its ClientID is null, it falls back to the thread's client id.
            return (actionInstanceChannel.ProcessInstance as IProcessInstanceDataflow)?.ClientID ?? ClientDetails.ThreadClientID;
        }

        /// <summary>
        /// Gets the name of the file/campaign.
        /// </summary>
        /// <param name="actionInstanceChannel">The action instance.</param>
        /// <returns></returns>
        public static string GenerateCampaignName(this IActionInstanceChannelExecution actionInstanceChannel, bool isTest, bool isOpsWorkflowEnabled)
        {
            // Builds the campaign or file name in one of two forms: a unique timestamped name for
            // test runs, or a name built from the run's identifiers otherwise.
            try
            {
                var processInstance = (IProcessInstanceDataflow)actionInstanceChannel.ProcessInstance;
                var actionInstance = (ActionChannelExecution)actionInstanceChannel.ProcessAction;
                if (isTest)
                {
                    // The test name is the local time to the second plus the first 8 hex digits of
                    // a new Guid in upper case, so two test runs in the same second still differ.
                    return $"NORTALIA_TEST_{DateTime.Now:yyyyMMddHHmmss}_{Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper()}";
                }

                // Ops-workflow runs get the "NORTALIA_QL_" prefix. Other runs get "NORTALIA_".
                StringBuilder channelEndPoint = isOpsWorkflowEnabled ? new StringBuilder($"NORTALIA_QL_", 128) : new StringBuilder($"NORTALIA_", 128);
                // The offer name is reformatted and illegal characters are removed before the
                // trimming and capping below.
                string nickname = ReformatAttributeName(actionInstance.OfferName).RemoveIllegalCharacters();
                channelEndPoint.Append(actionInstanceChannel.ChannelExecutionID);
                if (!string.IsNullOrEmpty(nickname))
                {
                    // Trims leading and trailing underscores and collapses double underscores into
                    // one. A single Replace pass turns "a____b" into "a__b", not "a_b".
                    nickname = nickname.Trim('_').Replace("__", "_");
                    // The nickname is capped at 10 characters. For example, "Spring_Sale_Offer"
                    // becomes "Spring_Sal", which gives "NORTALIA_42_Spring_Sal_" followed by the
                    // channel part.
                    if (nickname.Length > 10)
                    {
                        nickname = nickname.Substring(0, 10);
                    }
                    channelEndPoint.Append('_').Append(nickname);
                }
                // Adds the first five hex digits of the channel Guid, upper-cased. For example, a
                // channel id starting "3f9a2c" adds "_3F9A2".
                channelEndPoint.Append('_').Append(actionInstance.Channel.ID.ToString("N").ToUpper().Substring(0, 5).RemoveIllegalCharacters());
                if (processInstance.ClientID.HasValue)
                {
                    // The client part is added only when the process instance has a ClientID, so
                    // names from runs without one are shorter.
                    channelEndPoint.Append('_').Append(processInstance.ClientID.Value.ToString("N").Substring(0, 5).ToUpper().RemoveIllegalCharacters());
                }

                // The audience filter id is added only for Marigold action instances whose id is
                // positive. Zero or a different instance type leaves the name without it.
                long audienceFilterId = (actionInstanceChannel as ActionInstanceMarigold)?.AudienceFilterId ?? 0;
                if (audienceFilterId > 0)
                {
                    channelEndPoint.Append('_').Append(audienceFilterId);
                }
                return channelEndPoint.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        #endregion
    }
}
