/*
 * Runs the Acoustic e-mail channel's data exchange. It opens web-service sessions to add list
 * columns and to request recipient-event and opt-out exports, polls those export jobs until they
 * finish, pulls the files over FTP into a per-client working folder, unzips them, and feeds their
 * rows into state imports or a per-channel staging table. ImportEmailTrackingData is the main
 * path: it calls BuildRecipientDataExport, DownloadDataExportFile and UnzipDataExportFile, then
 * BuildOptOutDataExportList and DownloadDataExportFile again, and it keeps per-execution,
 * per-event watermarks in the caller's XML so later runs skip events already imported.
 * ImportSendLevelReportingData turns grouped state counts into result rows and derived totals.
 * Sessions close through LogOutService, and local and remote files are removed in finally blocks.
 */
using LumenWorks.Framework.IO.Csv;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge;
using PelneRex.Resonance.ChannelPlugins.Acoustic.Models;
using PelneRex.Resonance.ChannelPlugins.Acoustic.Transport;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Xml.Linq;
using File = System.IO.File;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    /// <summary>
    /// Every member shown is static and the class keeps no fields besides a constant, so calls
    /// share nothing except the web service, the file system, the FTP location and the databases
    /// they reach.
    /// </summary>
    public class AcousticHelper
    {
        /// <summary>
        /// Human readable format based on the Acoustic List Date type
        /// </summary>
        public const string SyncDateFormat = "M/d/yyyy HH:mm:ss";

        /// <summary>
        /// Opens one session for the channel, waits a fixed two seconds, then logs out. Exceptions
        /// from Create or Login reach the caller directly because there is no catch or finally
        /// here.
        /// </summary>
        public static void Login(ChannelAcoustic channel)
        {
            var acousService = AcousticWebAccessProvider.Create(channel);
            acousService.Login();
            Thread.Sleep(2000);
            acousService.Logout();
        }

        /// <summary>
        /// Makes sure every given column exists on the contact list behind the channel's message
        /// group. The group lookup yields the list id, and the list metadata yields the existing
        /// columns. Errors are logged and rethrown, and the finally block ends the session either
        /// way.
        /// </summary>
        public static void TryCreateMailingFields(ChannelAcoustic channel, string[] columnNames)
        {
            AcousticWebAccessProvider? acousticWebService = null;
            try
            {
                // A null or empty name array returns before any session is opened, so no
                // connection is made for nothing.
                if (columnNames == null || !columnNames.Any())
                {
                    return;
                }

                acousticWebService = AcousticWebAccessProvider.Create(channel);

                var groupDetail = acousticWebService.GetMessageGroupDetails(channel.GroupId);
                // An unknown group ends the method quietly. acousticWebService is already set, so
                // the finally block still logs it out.
                if (groupDetail == null)
                {
                    return;
                }

                var listId = groupDetail.ListId;
                // The variable is reused: the group details only supply ListId, and the list
                // metadata returned here replaces them to provide Columns.
                groupDetail = acousticWebService.GetListMetadata(listId);
                var columns = groupDetail.Columns;
                foreach (var columnName in columnNames)
                {
                    // Names match case-insensitively, so a requested "email" counts as present
                    // when the list has "EMAIL", and no duplicate column is added.
                    if (columns.Column?.Any(c => columnName.Equals(c.Name, StringComparison.InvariantCultureIgnoreCase)) == false)
                    {
                        // doesn't already exist, create it.
                        acousticWebService.AddListColumn(listId, columnName, "0");
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged before it is rethrown, so callers that also log will
                // record it twice. The logout in finally runs before the exception leaves the
                // method.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                LogOutService(acousticWebService);
            }
        }

        /// <summary>
        /// Requests a raw recipient-event export of the channel's group and blocks until the job
        /// completes. Failures come back through error instead of being thrown. exportFilePath is
        /// the remote path that DownloadDataExportFile expects.
        /// </summary>
        public static void BuildRecipientDataExport(ChannelAcoustic channel, out string? exportFileName, out string? exportFilePath, out Exception? error)
        {

            // All three outputs are cleared first, so an early return on a null response leaves
            // both paths null and error null.
            exportFileName = null;
            exportFilePath = null;
            error = null;
            AcousticWebAccessProvider? acousticWebService = null;

            try
            {
                // ExportFileName takes the first 10 hex characters of a new Guid with its dashes
                // removed, so each request gets a fresh short name. Only the three contact columns
                // listed are asked for beyond the event data, and MoveToFTP places the result
                // where DownloadDataExportFile can fetch it.
                var request = new RawRecipientDataExport()
                {
                    MoveToFTP = true,
                    AllEventTypes = true,
                    ExportFileName = Guid.NewGuid().ToString().Replace("-", string.Empty).Substring(0, 10),
                    CampaignId = channel.GroupId,
                    Columns = new Columns()
                    {
                        Column = new Column[] {
                            new Column()
                            {
                                Name = "RPContactID"
                            },
                            new Column()
                            {
                                Name = "ChannelExecutionID"
                            },
                            new Column()
                            {
                                Name = "ChannelID"
                            }
                        },
                    }
                };

                acousticWebService = AcousticWebAccessProvider.Create(channel);
                var result = acousticWebService.ExportRawRecipientData(request);

                if (result == null)
                {
                    return;
                }

                // The full remote path is kept for downloading, and FileInfo takes only its last
                // segment as the file name.
                exportFilePath = result.Mailing.FilePath;
                exportFileName = new FileInfo(exportFilePath).Name;
                var jobId = result.Mailing.JobId;

                // Polls the job status. ERROR and CANCELED throw, WAITING sleeps 30 seconds before
                // asking again, and any other status that is not COMPLETE asks again at once with
                // no pause. The loop ends only on COMPLETE, so a job that never finishes keeps the
                // caller's thread here.
                do
                {
                    result = acousticWebService.GetJobStatus(jobId);
                    // A null status response is treated as ERROR, so it throws the export-job
                    // exception instead of looping.
                    var jobStatus = result != null ? result.JobStatus : "ERROR";
                    if (string.Equals("ERROR", jobStatus, StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw AcousticPelneRexException.ErrorExecutingExportJob(jobId);
                    }
                    if (string.Equals("CANCELED", jobStatus, StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw AcousticPelneRexException.ExportJobHasBeenCancelled(jobId);
                    }
                    if (string.Equals("WAITING", jobStatus, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Thread.Sleep(30000);
                    }
                } while (!string.Equals("COMPLETE", result?.JobStatus, StringComparison.InvariantCultureIgnoreCase));
            }
            catch (Exception ex)
            {
                // The caught exception is handed back through error, and both paths are cleared
                // again, so a caller never gets a path from a failed job. Nothing is logged here.
                error = ex;
                exportFileName = null;
                exportFilePath = null;
            }
            finally
            {
                // Runs on success, on an early return and on failure, so the session opened above
                // is always closed.
                LogOutService(acousticWebService);
            }
        }

        /// <summary>
        /// Requests a CSV export of the opt-out entries on the channel group's list and waits for
        /// the job the same way BuildRecipientDataExport does. The remote file path or the failure
        /// is returned through the out parameters.
        /// </summary>
        public static void BuildOptOutDataExportList(ChannelAcoustic channel, out string? exportFilePath, out Exception? error)
        {
            exportFilePath = null;
            error = null;
            AcousticWebAccessProvider? acousticWebService = null;

            try
            {
                acousticWebService = AcousticWebAccessProvider.Create(channel);
                // Only ListId is taken from the group details. No null check guards this lookup,
                // so an unknown group fails on the property access and ends up in error.
                var messageGroup = acousticWebService.GetMessageGroupDetails(channel.GroupId);
                // The columns asked for must include the ones CsvOptedOutRow reads. SyncDateFormat
                // is sent so the export's dates use the same pattern as the stored watermarks.
                var request = new ExportList()
                {
                    ListId = messageGroup.ListId,
                    ExportType = "OPT_OUT",
                    ExportFormat = "CSV",
                    ListDateFormat = SyncDateFormat,
                    ExportColumns = new ExportColumns()
                    {
                        Column = new string[]{ "EMAIL","Last Modified Date"
                        , "RPContactID", "ChannelExecutionID", "ChannelID", "RECIPIENT_ID"}
                    }
                };

                // The export response reuses the variable. A null response returns with no path
                // and no error.
                messageGroup = acousticWebService.ExportList(request);

                if (messageGroup == null)
                {
                    return;
                }

                exportFilePath = messageGroup.FilePath;
                var jobId = messageGroup.JobId;
                string statusOfJob;

                // Same status handling as the recipient export: ERROR or a null response throws,
                // CANCELED throws, WAITING sleeps 30 seconds, other states re-poll at once, and
                // only COMPLETE ends the loop.
                do
                {
                    messageGroup = acousticWebService.GetJobStatus(jobId);
                    statusOfJob = messageGroup != null ? messageGroup.JobStatus : "ERROR";

                    if (string.Equals("ERROR", statusOfJob, StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw AcousticPelneRexException.ErrorExecutingExportJob(jobId);
                    }

                    if (string.Equals("CANCELED", statusOfJob, StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw AcousticPelneRexException.ExportJobHasBeenCancelled(jobId);
                    }

                    if (string.Equals("WAITING", statusOfJob, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Thread.Sleep(30000);
                    }
                } while (!string.Equals("COMPLETE", statusOfJob, StringComparison.InvariantCultureIgnoreCase));
            }
            catch (Exception ex)
            {
                // The failure is handed back through error and the path is cleared, so callers
                // check error before using exportFilePath.
                error = ex;
                exportFilePath = null;
            }
            finally
            {
                LogOutService(acousticWebService);
            }
        }

        /// <summary>
        /// Imports new engagement events and opt-outs for each active channel execution.
        /// elemDetails carries a lastImportDate attribute and a lastSynchInfo child that holds one
        /// "c" element per execution, keyed by "i" and holding one watermark per event code. Rows
        /// at or before an execution's watermark for their event type are skipped, and watermarks
        /// advance to the newest row accepted. Recipient events and opt-outs each go through a
        /// StateImportData. Errors outside the opt-out step are logged and rethrown, and finally
        /// removes every local and remote file fetched.
        /// </summary>
        public static void ImportEmailTrackingData(ChannelAcoustic channel, DatabaseAdapterObjects databaseObjects, string suppressionTable, List<ChannelExecution> activeFulfillmentActivities, XElement elemDetails, string opsConnection, System.Guid clientId)
        {
            // The paths start empty so finally always has a value for each even when an early step
            // throws. File.Exists and Directory.Exists return false for empty strings, so cleanup
            // skips those entries.
            string localUnzippedFilePath = string.Empty;
            string remoteFilePath = string.Empty;
            string remoteOptOutFilePath = string.Empty;
            string localOptOutFilePath = string.Empty;
            string localFilePath = string.Empty;
            try
            {
                // Read now but written only near the end, once both imports have run.
                var importDate = elemDetails.Attribute("lastImportDate");
                var elemLastSynchInfo = elemDetails.Element("lastSynchInfo");
                // Maps each ChannelExecutionID to a dictionary from event code to last
                // synchronised time. It is the working copy of lastSynchInfo, and the XML is
                // rewritten from it at the end.
                var lastSynchDatesPerActivity = new Dictionary<int, Dictionary<string, DateTime>>();

                // The twelve codes are both the XML attribute names and the dictionary keys. The
                // skip checks, the write-back after each file and the final save all use these
                // same literals, so a code added here needs a matching branch in each of them.
                string[] fulfillmentStateList = { "opE", "ctE", "stE", "ooE", "sbE", "hbE", "suE", "raE", "rcE", "rbE", "rrE", "roE" };

                // If there is no last synch data, then set up a base set of last synch values based on the activity execution dates
                if (elemLastSynchInfo == null)
                {
                    // First run: each active execution gets a watermark of midnight on its
                    // execution date for every event code. An execution run at 14:30 therefore
                    // imports events from 00:00 that day on.
                    elemLastSynchInfo = new XElement("lastSynchInfo");
                    for (int i = activeFulfillmentActivities.Count - 1; i >= 0; i--)
                    {
                        var channelExecutionLastRunStatesPerActivity = new Dictionary<string, DateTime>();
                        var channelLastRunStatesPerActivity = new XElement("c");

                        channelLastRunStatesPerActivity.Add(new XAttribute("i", activeFulfillmentActivities[i].ChannelExecutionID));
                        foreach (var fState in fulfillmentStateList)
                        {
                            // XAttribute stores the DateTime in XML date format. The save loop at
                            // the end overwrites every one of these attributes in SyncDateFormat,
                            // so the next run can parse them with ParseExact.
                            channelLastRunStatesPerActivity.Add(new XAttribute(fState, activeFulfillmentActivities[i].ExecutionDate.Date));
                            channelExecutionLastRunStatesPerActivity.Add(fState, activeFulfillmentActivities[i].ExecutionDate.Date);
                        }
                        lastSynchDatesPerActivity.Add(activeFulfillmentActivities[i].ChannelExecutionID, channelExecutionLastRunStatesPerActivity);
                        elemLastSynchInfo.Add(channelLastRunStatesPerActivity);
                    }
                }
                else
                {
                    // prepare the last synch dates per execution ID /activity dictionary.
                    foreach (var execActivity in elemLastSynchInfo.Elements())
                    {
                        var activityIDAttrib = execActivity.Attribute("i");
                        if (activityIDAttrib != null)
                        {
                            // A non-numeric "i" throws here. The outer catch logs and rethrows, so
                            // one corrupt entry stops the whole import.
                            var activityID = int.Parse(activityIDAttrib.Value);
                            var executionSynchDateData = new Dictionary<string, DateTime>();
                            foreach (var attrib in execActivity.Attributes())
                            {
                                if (attrib.Name.LocalName != "i")
                                {
                                    // Every attribute other than "i" is taken as a watermark. An
                                    // attribute that is not in SyncDateFormat fails ParseExact and
                                    // stops the import.
                                    executionSynchDateData.Add(attrib.Name.LocalName, DateTime.ParseExact(attrib.Value, SyncDateFormat, CultureInfo.InvariantCulture)); // Standard format across all clients for list sync
                                }
                            }
                            // If an id appears twice in lastSynchInfo, the first element's dates
                            // are used and later duplicates are ignored.
                            if (!lastSynchDatesPerActivity.ContainsKey(activityID))
                            {
                                lastSynchDatesPerActivity.Add(activityID, executionSynchDateData);
                            }
                        }
                    }
                    // Executions that became active since the last save are seeded from their
                    // execution date, the same way as on a first run, and are appended to the
                    // existing XML.
                    foreach (var fulfillmentActivity in activeFulfillmentActivities)
                    {
                        if (!lastSynchDatesPerActivity.ContainsKey(fulfillmentActivity.ChannelExecutionID))
                        {
                            var channelExecutionLastRunStatesPerActivity = new Dictionary<string, DateTime>();
                            var channelLastRunStatesPerActivity = new XElement("c");

                            channelLastRunStatesPerActivity.Add(new XAttribute("i", fulfillmentActivity.ChannelExecutionID));
                            foreach (var fState in fulfillmentStateList)
                            {
                                channelLastRunStatesPerActivity.Add(new XAttribute(fState, fulfillmentActivity.ExecutionDate.Date));
                                channelExecutionLastRunStatesPerActivity.Add(fState, fulfillmentActivity.ExecutionDate.Date);
                            }
                            lastSynchDatesPerActivity.Add(fulfillmentActivity.ChannelExecutionID, channelExecutionLastRunStatesPerActivity);
                            elemLastSynchInfo.Add(channelLastRunStatesPerActivity);
                        }
                    }
                }

                // Only the remote path is kept. A build error is rethrown so the outer catch logs
                // it and no download is attempted.
                BuildRecipientDataExport(channel, out _, out var exportFilePath, out var buildError); // will request export file for all the sends...
                if (buildError != null)
                {
                    throw buildError;
                }

                // download from the FTP, and unzip the folder that should be there
                DownloadDataExportFile(channel, opsConnection, exportFilePath!, out remoteFilePath, out localFilePath);
                // DownloadDataExportFile assigns its out paths before it can throw, and out
                // parameters write straight into these locals, so finally can delete whatever was
                // partly fetched. Unzipping runs only when the download left a file.
                if (File.Exists(localFilePath))
                {
                    UnzipDataExportFile(channel, localFilePath, out localUnzippedFilePath);
                }
                // now that the file has been unzipped, remove the zipped file
                try
                {
                    // The zip is removed as soon as it is unpacked. A failed delete is only
                    // traced, because finally tries again through DeleteLocalFiles.
                    if (File.Exists(localFilePath))
                    {
                        File.Delete(localFilePath);
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceError(typeof(AcousticHelper).FullName + Environment.NewLine + ex);
                }
                // With no unzip directory, for example when the download produced no file, the
                // event import is skipped and the flow goes straight to opt-outs.
                if (Directory.Exists(localUnzippedFilePath))
                {
                    // dataChange decides whether the collected rows are imported at all. The two
                    // force flags add reason mappings for unsubscribes and bounces to that import.
                    var dataChange = false;
                    var forceOptOutUpdate = false;
                    var forceHardBounceUpdate = false;
                    var dataFiles = new List<string>(Directory.GetFiles(localUnzippedFilePath));

                    // One state import gathers rows from every file and every execution and is
                    // imported once after all files are read.
                    var state = new StateImportData(databaseObjects, opsConnection, activeFulfillmentActivities, true, channel, string.Empty, suppressionTable, false);
                    // Files form the outer loop and executions the inner loop, taken from the last
                    // to the first. Each file is opened and read once per execution.
                    foreach (var dataFile in dataFiles)
                    {
                        for (int i = activeFulfillmentActivities.Count - 1; i >= 0; i--)
                        {
                            var fulfillmentActivity = activeFulfillmentActivities[i];
                            // Every active execution has an entry by now, from the seeding or the
                            // fill-in step above. The dictionary is updated in place, so
                            // watermarks raised after one file apply to the files that follow.
                            var lastSynchData = lastSynchDatesPerActivity[fulfillmentActivity.ChannelExecutionID];
                            // Holds, for this file and this execution only, the newest timestamp
                            // seen for each event type. Types with no accepted row stay null and
                            // leave their watermark unchanged.
                            var fulfillment = new FulfillmentStateLastSynchDate();
                            using (var fs = File.OpenRead(dataFile))
                            using (var reader = new StreamReader(fs))
                            using (var csv = new CsvReader(reader, true))
                            {
                                while (csv.ReadNextRecord())
                                {
                                    var csvFulfillment = new CsvFulfillmentRow(csv);

                                    // Only rows that CsvFulfillmentRow.IsValid accepts for this
                                    // channel and this execution go on. Other rows are left for
                                    // the loop pass of their own execution.
                                    if (csvFulfillment.IsValid(channel.ID, fulfillmentActivity.ChannelExecutionID))
                                    {
                                        // Rows no newer than their type's watermark were taken on
                                        // an earlier run or from an earlier file. With opE at
                                        // 10:00, an Opened row at 10:00 or 09:00 is skipped and
                                        // one at 10:01 goes on. An equal timestamp counts as
                                        // already seen.
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Opened && lastSynchData["opE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ClickThrough && lastSynchData["ctE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Sent && lastSynchData["stE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Unsubscribed && lastSynchData["ooE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.SoftBounced && lastSynchData["sbE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.HardBounced && lastSynchData["hbE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Suppressed && lastSynchData["suE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyAbuse && lastSynchData["raE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyChangeAddress && lastSynchData["rcE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyMailBlock && lastSynchData["rbE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyMailRestriction && lastSynchData["rrE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyOther && lastSynchData["roE"] >= csvFulfillment.EventTimestamp)
                                        {
                                            continue;
                                        }

                                        // cache the date so that we never assume a synch -EARLIER- than that as a result of us processing the file
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Opened)
                                        {
                                            // The first accepted row of each type sets that type's
                                            // maximum, so the comparisons in the next block never
                                            // read a null value.
                                            if (fulfillment.OpenLastSynch == null)
                                            {
                                                fulfillment.OpenLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ClickThrough)
                                        {
                                            if (fulfillment.ClickThroughLastSynch == null)
                                            {
                                                fulfillment.ClickThroughLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Sent)
                                        {
                                            if (fulfillment.SentLastSynch == null)
                                            {
                                                fulfillment.SentLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Unsubscribed)
                                        {
                                            if (fulfillment.OptOutLastSynch == null)
                                            {
                                                fulfillment.OptOutLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.SoftBounced)
                                        {
                                            if (fulfillment.SoftBounceLastSynch == null)
                                            {
                                                fulfillment.SoftBounceLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.HardBounced)
                                        {
                                            if (fulfillment.HardBounceLastSynch == null)
                                            {
                                                fulfillment.HardBounceLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Suppressed)
                                        {
                                            if (fulfillment.SuppressedLastSynch == null)
                                            {
                                                fulfillment.SuppressedLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyAbuse)
                                        {
                                            if (fulfillment.ReplyAbuseLastSynch == null)
                                            {
                                                fulfillment.ReplyAbuseLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyChangeAddress)
                                        {
                                            if (fulfillment.ReplyChangeAddressLastSynch == null)
                                            {
                                                fulfillment.ReplyChangeAddressLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyMailBlock)
                                        {
                                            if (fulfillment.ReplyMailBlockLastSynch == null)
                                            {
                                                fulfillment.ReplyMailBlockLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyMailRestriction)
                                        {
                                            if (fulfillment.ReplyMailRestrictionLastSynch == null)
                                            {
                                                fulfillment.ReplyMailRestrictionLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyOther)
                                        {
                                            if (fulfillment.ReplyOtherLastSynch == null)
                                            {
                                                fulfillment.ReplyOtherLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }

                                        // cache the date so that we never assume a synch -EARLIER- than that as a result of us processing the file
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Opened)
                                        {
                                            // Raises each type's maximum. Accepted Opened rows at
                                            // 11:00 then 10:30 then 11:15 leave OpenLastSynch at
                                            // 11:15, whatever order the file lists them in.
                                            if (fulfillment.OpenLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                fulfillment.OpenLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ClickThrough)
                                        {
                                            if (fulfillment.ClickThroughLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                fulfillment.ClickThroughLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Sent)
                                        {
                                            if (fulfillment.SentLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                fulfillment.SentLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Unsubscribed)
                                        {
                                            if (fulfillment.OptOutLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                // The flag is raised when an unsubscribe row beats
                                                // the maximum already recorded for its type in this
                                                // file. It adds the "User Request" mapping to the
                                                // final import.
                                                forceOptOutUpdate = true;
                                                fulfillment.OptOutLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.SoftBounced)
                                        {
                                            if (fulfillment.SoftBounceLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                // Soft bounces raise the hard-bounce flag too, so a
                                                // newer soft bounce also adds the "Hard Bounce"
                                                // mapping to the final import.
                                                forceHardBounceUpdate = true;
                                                fulfillment.SoftBounceLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.HardBounced)
                                        {
                                            if (fulfillment.HardBounceLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                forceHardBounceUpdate = true;
                                                fulfillment.HardBounceLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Suppressed)
                                        {
                                            if (fulfillment.SuppressedLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                fulfillment.SuppressedLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyAbuse)
                                        {
                                            if (fulfillment.ReplyAbuseLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                fulfillment.ReplyAbuseLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyChangeAddress)
                                        {
                                            if (fulfillment.ReplyChangeAddressLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                fulfillment.ReplyChangeAddressLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyMailBlock)
                                        {
                                            if (fulfillment.ReplyMailBlockLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                fulfillment.ReplyMailBlockLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyMailRestriction)
                                        {
                                            if (fulfillment.ReplyMailRestrictionLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                fulfillment.ReplyMailRestrictionLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ReplyOther)
                                        {
                                            if (fulfillment.ReplyOtherLastSynch!.Value < csvFulfillment.EventTimestamp)
                                            {
                                                fulfillment.ReplyOtherLastSynch = csvFulfillment.EventTimestamp;
                                            }
                                        }

                                        // QUEUE THE STATE
                                        if (csvFulfillment.FulfillmentState == EngagementExportType.HardBounced)
                                        {
                                            // Hard bounces are queued under the HardBounced name
                                            // with the true flag and the "Hard Bounce" reason, and
                                            // continue skips the generic add below so the row is
                                            // queued once.
                                            state.Add(
                                                csvFulfillment.EmailAddress,
                                                EngagementExportType.HardBounced.ToString(),
                                                fulfillmentActivity.ChannelExecutionID,
                                                csvFulfillment.EventTimestamp,
                                                string.Empty,
                                                true,
                                                "Hard Bounce");
                                            dataChange = true;
                                            continue;
                                        }

                                        if (csvFulfillment.FulfillmentState == EngagementExportType.Unsubscribed)
                                        {
                                            // Unsubscribes are queued with the true flag and the
                                            // "User Request" reason, the same pairing the opt-out
                                            // import uses later.
                                            state.Add(
                                                csvFulfillment.EmailAddress,
                                                EngagementExportType.Unsubscribed.ToString(),
                                                fulfillmentActivity.ChannelExecutionID,
                                                csvFulfillment.EventTimestamp,
                                                string.Empty,
                                                true,
                                                "User Request");
                                            dataChange = true;
                                            continue;
                                        }

                                        if (csvFulfillment.FulfillmentState == EngagementExportType.ClickThrough)
                                        {
                                            // Click-throughs carry the clicked URL, trimmed by
                                            // UrlHelper.TrimUrlQuery to a 255 limit, for
                                            // link-level reporting.
                                            state.Add(
                                                csvFulfillment.EmailAddress,
                                                csvFulfillment.FulfillmentState.ToString(),
                                                fulfillmentActivity.ChannelExecutionID,
                                                csvFulfillment.EventTimestamp,
                                                UrlHelper.TrimUrlQuery(csvFulfillment.URL, 255), // Used for reporting
                                                false,
                                                "");
                                            dataChange = true;
                                            continue;
                                        }
                                        // Every other accepted event type is queued with its enum
                                        // name, no URL, the false flag and no reason.
                                        state.Add(
                                            csvFulfillment.EmailAddress,
                                            csvFulfillment.FulfillmentState.ToString(),
                                            fulfillmentActivity.ChannelExecutionID,
                                            csvFulfillment.EventTimestamp,
                                            "",
                                            false,
                                            "");
                                        dataChange = true;
                                    }
                                }
                            }

                            // Once the file has been read for this execution, each type with an
                            // accepted row moves its watermark to that row's time. A second file
                            // therefore skips rows this file already covered.
                            if (fulfillment.OpenLastSynch != null)
                            {
                                lastSynchData["opE"] = fulfillment.OpenLastSynch.Value;
                            }
                            if (fulfillment.ClickThroughLastSynch != null)
                            {
                                lastSynchData["ctE"] = fulfillment.ClickThroughLastSynch.Value;
                            }
                            if (fulfillment.SentLastSynch != null)
                            {
                                lastSynchData["stE"] = fulfillment.SentLastSynch.Value;
                            }
                            if (fulfillment.OptOutLastSynch != null)
                            {
                                lastSynchData["ooE"] = fulfillment.OptOutLastSynch.Value;
                            }
                            if (fulfillment.SoftBounceLastSynch != null)
                            {
                                lastSynchData["sbE"] = fulfillment.SoftBounceLastSynch.Value;
                            }
                            if (fulfillment.HardBounceLastSynch != null)
                            {
                                lastSynchData["hbE"] = fulfillment.HardBounceLastSynch.Value;
                            }
                            if (fulfillment.SuppressedLastSynch != null)
                            {
                                lastSynchData["suE"] = fulfillment.SuppressedLastSynch.Value;
                            }
                            if (fulfillment.ReplyAbuseLastSynch != null)
                            {
                                lastSynchData["raE"] = fulfillment.ReplyAbuseLastSynch.Value;
                            }
                            if (fulfillment.ReplyChangeAddressLastSynch != null)
                            {
                                lastSynchData["rcE"] = fulfillment.ReplyChangeAddressLastSynch.Value;
                            }
                            if (fulfillment.ReplyMailBlockLastSynch != null)
                            {
                                lastSynchData["rbE"] = fulfillment.ReplyMailBlockLastSynch.Value;
                            }
                            if (fulfillment.ReplyMailRestrictionLastSynch != null)
                            {
                                lastSynchData["rrE"] = fulfillment.ReplyMailRestrictionLastSynch.Value;
                            }
                            if (fulfillment.ReplyOtherLastSynch != null)
                            {
                                lastSynchData["roE"] = fulfillment.ReplyOtherLastSynch.Value;
                            }
                        }

                        try
                        {
                            // The extracted file is deleted only after every execution has read
                            // it. A failure is traced, and the directory delete in finally removes
                            // it anyway.
                            if (File.Exists(dataFile))
                            {
                                File.Delete(dataFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceError(typeof(AcousticHelper).FullName + Environment.NewLine + ex);
                        }
                    }
                    // Runs only if at least one row was queued. The mapping is keyed by state
                    // name, and it holds the reasons only for the types whose force flag was set.
                    if (dataChange)
                    {
                        var csvColumnMapping = new Dictionary<string, string>();
                        if (forceOptOutUpdate)
                        {
                            csvColumnMapping.Add(EngagementExportType.Unsubscribed.ToString(), "User Request");
                        }
                        if (forceHardBounceUpdate)
                        {
                            csvColumnMapping.Add(EngagementExportType.HardBounced.ToString(), "Hard Bounce");
                        }
                        // Rows are matched on the EmailAddress column.
                        state.Import(csvColumnMapping, false, "EmailAddress");
                    }
                }

                // The opt-out step has its own catch, so a failure there is logged without being
                // rethrown. lastImportDate and the event watermarks from the step above are still
                // saved.
                try
                {
                    BuildOptOutDataExportList(channel, out var optOutExportFilePath, out var unsubRequestError);  // request export file for all opt-outs

                    if (unsubRequestError != null)
                    {
                        throw unsubRequestError;
                    }

                    DownloadDataExportFile(channel, opsConnection, optOutExportFilePath!, out remoteOptOutFilePath, out localOptOutFilePath);

                    if (File.Exists(localOptOutFilePath))
                    {
                        // create a slave StateData to get ready to import the file
                        var stateUnsubImport = new StateImportData(databaseObjects, opsConnection, activeFulfillmentActivities, true, channel, string.Empty, suppressionTable, checkTable: false);
                        // Each execution reads the whole opt-out file again and gets its own
                        // Import call on the shared stateUnsubImport.
                        for (int i = activeFulfillmentActivities.Count - 1; i >= 0; i--)
                        {
                            var fulfillmentActivity = activeFulfillmentActivities[i];
                            var lastSynchData = lastSynchDatesPerActivity[fulfillmentActivity.ChannelExecutionID];
                            // Starts at the stored opt-out watermark, which may already have been
                            // raised by unsubscribe rows in the event files, and rises to the
                            // newest opt-out taken.
                            DateTime? optOutLastSynch = lastSynchData["ooE"];

                            using (var fs = File.OpenRead(localOptOutFilePath))
                            using (var reader = new StreamReader(fs))
                            using (var csv = new CsvReader(reader, true))
                            {
                                var isDataInserted = false;
                                while (csv.ReadNextRecord())
                                {
                                    var csvFulfillment = new CsvOptedOutRow(csv);
                                    if (!csvFulfillment.IsValid(channel.ID, fulfillmentActivity.ChannelExecutionID))
                                    {
                                        continue;
                                    }
                                    // The same at-or-before rule as for events: an opt-out stamped
                                    // exactly at the watermark is skipped.
                                    if (lastSynchData["ooE"] >= csvFulfillment.EventTimestamp)
                                    {
                                        continue;
                                    }

                                    // Uses the execution id carried by the row itself, which
                                    // IsValid above has matched against the current execution.
                                    stateUnsubImport.Add(
                                            csvFulfillment.EmailAddress,
                                            csvFulfillment.FulfillmentState.ToString(),
                                            csvFulfillment.ChannelExecutionID,
                                            csvFulfillment.EventTimestamp,
                                            string.Empty,
                                            true,
                                            "User Request"
                                    );

                                    isDataInserted = true;
                                    if (optOutLastSynch == null)
                                    {
                                        optOutLastSynch = csvFulfillment.EventTimestamp;
                                    }
                                    // Keeps the newest timestamp. With a watermark of 09:00 and
                                    // accepted rows at 10:00 and 09:30, it ends at 10:00.
                                    if (optOutLastSynch <= csvFulfillment.EventTimestamp)
                                    {
                                        optOutLastSynch = csvFulfillment.EventTimestamp;
                                    }
                                }
                                var csvColumnMapping = new Dictionary<string, string>();
                                if (isDataInserted)
                                {
                                    csvColumnMapping.Add(EngagementExportType.Unsubscribed.ToString(), "User Request");
                                }
                                // Import runs for every execution, including those with no new
                                // rows. In that case the mapping is empty and no "User Request"
                                // reason is supplied.
                                stateUnsubImport.Import(csvColumnMapping, false, "EmailAddress");
                            }
                            // The raised opt-out watermark is written back here, so the save step
                            // below persists it.
                            if (optOutLastSynch != null)
                            {
                                lastSynchData["ooE"] = optOutLastSynch.Value;
                            }
                        }
                        try
                        {
                            // The opt-out file is removed after all executions have read it.
                            // finally also lists it in DeleteLocalFiles in case this fails.
                            if (File.Exists(localOptOutFilePath))
                            {
                                File.Delete(localOptOutFilePath);
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceError(typeof(AcousticHelper).FullName + Environment.NewLine + ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged twice: once with the channel's name and id, and once through the
                    // general exception handler.
                    LogErrorMessage(channel, "Failed to import Unsubscribes");
                    LoggerHelper.HandleException(ex, "Business Error");
                }
                // Stored as local time in round-trip "o" format, which differs from the
                // SyncDateFormat used for the watermarks.
                if (importDate == null)
                {
                    elemDetails.Add(new XAttribute("lastImportDate", DateTime.Now.ToString("o")));
                }
                else
                {
                    importDate.SetValue(DateTime.Now.ToString("o"));
                }

                if (elemLastSynchInfo == null)
                {
                    return;
                }

                // save the last synchronisation information.
                foreach (var execActivity in elemLastSynchInfo.Elements())
                {
                    // Every "c" element gets all twelve codes rewritten in SyncDateFormat from the
                    // working dictionary, which also fixes the XML-format values written when
                    // entries were seeded. Elements whose id is not in the dictionary are left as
                    // they are.
                    var activityID = int.Parse(execActivity.Attribute("i")!.Value);
                    if (lastSynchDatesPerActivity.ContainsKey(activityID))
                    {
                        foreach (var fState in fulfillmentStateList)
                        {
                            execActivity.SetAttributeValue(fState, lastSynchDatesPerActivity[activityID][fState].ToString(SyncDateFormat));
                        }
                    }
                }
                // A newly built lastSynchInfo is attached to elemDetails only now, so the caller's
                // XML gets it only after a run that got this far.
                if (elemDetails.Element("lastSynchInfo") == null)
                {
                    elemDetails.Add(elemLastSynchInfo);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown to the caller, after finally has cleaned up.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Every path is passed with ignoreError set, and empty paths are skipped by the
                // Exists checks. DeleteRemoteFiles still throws when the channel has no export FTP
                // location, and that check does not depend on ignoreError.
                DeleteLocalFiles(true, localFilePath, localOptOutFilePath);
                DeleteLocalDirectories(true, localUnzippedFilePath);
                DeleteRemoteFiles(channel, opsConnection, true, remoteFilePath, remoteOptOutFilePath);
            }
        }

        /// <summary>
        /// Prepares Acoustic data for a loader that is not in this method. It creates the channel's
        /// staging table, downloads and unzips the recipient-event export, and downloads the
        /// opt-out export. The unzip folder, the opt-out file and the table definition go back
        /// through the out parameters, and the caller owns them and must delete them. Errors are
        /// logged and swallowed, so a failure shows up only as empty paths or a null table.
        /// </summary>
        public static void ImportEmailTrackingDataViaDM(ChannelAcoustic channel, DatabaseAdapterObjects databaseObjects, string opsConnection, out string unzipLocalDirectory, out string optOutlocalFilePath, out DatabaseTable tempStateDatabaseTable)
        {
            unzipLocalDirectory = string.Empty;
            optOutlocalFilePath = string.Empty;
            tempStateDatabaseTable = null!;

            string remoteFilePath = string.Empty;
            string localFilePath = string.Empty;
            string remoteOptOutFilePath = string.Empty;

            try
            {
                var commands = new List<string>();
                var queryGenerator = databaseObjects.QueryGenerator;
                var databaseAccess = databaseObjects.DatabaseAccess;

                // make a temp table to put the file in: must have only ONE of these per channel, as it will be reused across multiple executions in a workflow.
                tempStateDatabaseTable = GetTempEVBEBEXStatesDatabaseTable(channel, queryGenerator);

                // make sure that the channel has a table to accept the data
                queryGenerator.GetQueryStrings_CreateTable(commands, tempStateDatabaseTable);
                // One create-table and one clustered-index command on ChannelExecutionID are
                // queued, then run together by databaseAccess.Execute.
                queryGenerator.GetQueryStrings_IndexColumn(commands, queryGenerator.WriteSchema, tempStateDatabaseTable.TableName, new DatabaseIndex("ChannelExecutionID")
                {
                    IsClustered = true,
                });
                // The commands run before any export is requested, so the table exists even if a
                // later step fails.
                databaseAccess.Execute(commands);

                BuildRecipientDataExport(channel, out _, out var exportFilePath, out var bldStateRecipientRequestError); // request export file for all the sends...
                if (bldStateRecipientRequestError != null)
                {
                    throw bldStateRecipientRequestError;
                }

                // download from the FTP, and unzip the folder that should be there
                DownloadDataExportFile(channel, opsConnection, exportFilePath!, out remoteFilePath, out localFilePath);
                if (File.Exists(localFilePath))
                {
                    UnzipDataExportFile(channel, localFilePath, out unzipLocalDirectory);
                }
                // now that the file has been unzipped, remove the zipped file
                try
                {
                    if (File.Exists(localFilePath))
                    {
                        File.Delete(localFilePath);
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceError(typeof(AcousticHelper).FullName + Environment.NewLine + ex);
                }

                // The opt-out export is requested only after the recipient export is downloaded
                // and unzipped. A failure here leaves unzipLocalDirectory set for the caller.
                BuildOptOutDataExportList(channel, out var optOutExportFilePath, out var bldOptOutRequestError);  // request export file for all opt-outs

                if (bldOptOutRequestError != null)
                {
                    throw bldOptOutRequestError;
                }

                // The downloaded opt-out file goes straight into the caller's out parameter and is
                // not deleted here.
                DownloadDataExportFile(channel, opsConnection, optOutExportFilePath!, out remoteOptOutFilePath, out optOutlocalFilePath);
            }
            catch (Exception ex)
            {
                // No rethrow: callers get no exception and must check the out values.
                LoggerHelper.HandleException(ex, "Business Error");
            }
            finally
            {
                // Only the zip and the two remote files are removed. The unzip folder and the
                // local opt-out file are left for the caller.
                DeleteLocalFiles(true, localFilePath);
                DeleteRemoteFiles(channel, opsConnection, true, remoteFilePath, remoteOptOutFilePath); // delete after all import is complete
            }
        }

        /// <summary>
        /// Imports email tracking data direct into the database from the bulk data returned from the web service
        /// </summary>
        /// <param name="channel">The Channel that is importing</param>
        /// <param name="dataContext">The data context to save state to</param>
        /// <param name="activeFulfillmentActivities">The channel executions in this interaction</param>
        /// <param name="databaseObjects">The Raw Database adapter objects</param>
        /// <param name="opsConnectionString">The connection string to the ops database</param>
        /// <param name="elemConfig">The interaction run config to save state to</param>
        public static void ImportSendLevelReportingData(InteractionWorkflowDataContext dataContext, ChannelAcoustic channel, List<ChannelExecution> activeFulfillmentActivities, DatabaseAdapterObjects databaseObjects, string opsConnectionString, XElement elemConfig)
        {
            // The counter's GetGroupByTable returns rows whose first column is a state's database
            // name and whose second is its count. Each execution is processed and saved on its
            // own, so one failure does not stop the others.
            var counter = new StateGroupByCounter(opsConnectionString);

            for (int i = activeFulfillmentActivities.Count - 1; i >= 0; i--)
            {
                var fulfillmentActivity = activeFulfillmentActivities[i];
                try
                {
                    var table = counter.GetGroupByTable(databaseObjects, fulfillmentActivity);
                    var importedData = new Dictionary<string, long>();
                    // Every state except Targeted and exclude states starts at 0. States absent
                    // from the grouped data are therefore written as zero and not left at an older
                    // value.
                    foreach (var state in channel.ChannelFulfillmentStates.GetAllStates())
                    {
                        if (!string.Equals(state.Name, "Targeted", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (!(state is ChannelFulfillmentState cfs) || !cfs.IsExcludeState)
                            {
                                importedData[state.Name] = 0;
                            }
                        }
                    }
                    long openCount = 0, clickThroughCount = 0, sentCount = 0;
                    foreach (DataRow row in table.Rows)
                    {
                        // Rows with a null name or count are ignored.
                        if (row[0] != DBNull.Value && row[1] != DBNull.Value)
                        {
                            // A database name that maps to no fulfillment state still counts
                            // toward Sent when its raw name is "Sent".
                            var stateDetails = channel.ChannelFulfillmentStates.GetStateOnDBName(row[0].ToString()!);
                            var value = Convert.ToInt64(row[1]);
                            if (stateDetails != null)
                            {
                                if (string.Equals(stateDetails.Name, "Opened", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Plain assignment, not a sum: if two rows map to Opened, the
                                    // last one read wins.
                                    openCount = value;
                                }
                                else if (string.Equals(stateDetails.Name, "Click Through", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    clickThroughCount = value;
                                }
                                importedData[stateDetails.Name] = value;
                            }
                            // Compares the raw database name and adds it up, so every row named
                            // Sent contributes to the metric.
                            if (string.Equals("Sent", row[0].ToString(), StringComparison.InvariantCultureIgnoreCase))
                            {
                                sentCount += value;
                            }
                        }
                    }
                    foreach (var state in importedData)
                    {
                        if (string.Equals(state.Key, "Click Through", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (state.Value > 0)
                            {
                                // Runs only when clicks were counted. The link breakdown total is
                                // raised to at least the state count, so with 120 counted and 110
                                // in the breakdown, 120 is written for Specific Link Clicks.
                                var breakdown = channel.GetLinkClickBreakdown(databaseObjects, fulfillmentActivity, out var totalClickThrough, "ClickThrough");
                                if (totalClickThrough < state.Value)
                                {
                                    totalClickThrough = state.Value;
                                }
                                UpdateResults(channel, dataContext, fulfillmentActivity, "Specific Link Clicks", totalClickThrough, false, false, breakdown);
                            }
                        }
                        // Click Through is still written here after the breakdown, like every
                        // other collected state, with isAddAsIncrement false.
                        UpdateResults(channel, dataContext, fulfillmentActivity, state.Key, state.Value, false);
                    }

                    // Add not opened and opened not clicked through states.
                    var targetedResults = fulfillmentActivity.ChannelExecutionResults?.Where(res => string.Equals(res.StateName, "Targeted", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                    if (targetedResults is not null)
                    {
                        // Not Opened is Targeted minus opens: 1,000 targeted and 300 opened gives
                        // 700. allowCountDecrease is passed as true for this derived value.
                        var targeted = Convert.ToInt64(targetedResults.CurrentValue);
                        UpdateResults(channel, dataContext, fulfillmentActivity, "Not Opened", targeted - openCount, false, true);
                    }

                    // Written only when opens are at least clicks: 300 opens and 120 clicks gives
                    // 180, while 100 opens and 120 clicks writes nothing.
                    if (openCount >= clickThroughCount)
                    {
                        UpdateResults(channel, dataContext, fulfillmentActivity, "Opened, Not Clicked Through", openCount - clickThroughCount, false, true);
                    }

                    // Update results for metrics states
                    UpdateMetricResults(channel, dataContext, fulfillmentActivity, "Sent", sentCount, false, false);
                    // One save per execution, so results already saved for earlier executions stay
                    // when a later one fails.
                    dataContext.SubmitChanges();

                }
                catch (Exception ex)
                {
                    // The failing execution's id goes into the message, and the loop moves on to
                    // the next execution.
                    LogErrorMessage(channel, "Error updating Acoustic report database data, ID: " + fulfillmentActivity.ChannelExecutionID + ".  Error: " + ex.Message);
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
        }

        /// <summary>
        /// Logging failures are caught and traced, so callers can log from inside their own catch
        /// blocks without a new exception replacing the one being handled.
        /// </summary>
        internal static void LogErrorMessage(ChannelDataflowBase channel, string message)
        {
            try
            {
                LoggerHelper.Log($"{message}. Channel Name {channel.Name}. Channel ID {channel.ID}", TraceEventType.Error, "Business Error");
            }
            catch (Exception ex)
            {
                Trace.TraceError(typeof(AcousticHelper).FullName + Environment.NewLine + ex);
            }
        }

        /// <summary>
        /// Looks up a fulfillment state by name first, then a metric. Names that match neither are
        /// ignored without error.
        /// </summary>
        private static void UpdateResults(IChannelDataflow channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement)
        {
            var fulfillmentMetric = channel.ChannelFulfillmentStates.GetState(stateName) ?? channel.ChannelFulfillmentMetrics.GetState(stateName);

            if (fulfillmentMetric != null)
            {
                PelneRex.Resonance.Planning.PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, fulfillmentMetric.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement);
            }
        }
        /// <summary>
        /// Same lookup, with allowCountDecrease passed through to UpdateStateResults.
        /// </summary>
        private static void UpdateResults(IChannelDataflow channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement, bool allowCountDecrease)
        {
            var fulfillmentMetric = channel.ChannelFulfillmentStates.GetState(stateName) ?? channel.ChannelFulfillmentMetrics.GetState(stateName);

            if (fulfillmentMetric != null)
            {
                PelneRex.Resonance.Planning.PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, fulfillmentMetric.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement, allowCountDecrease);
            }
        }

        /// <summary>
        /// Same lookup, plus an optional XML breakdown. ImportSendLevelReportingData uses it for
        /// the per-link click figures.
        /// </summary>
        private static void UpdateResults(IChannelDataflow channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement, bool allowCountDecrease, XElement? elemBreakdown)
        {
            var fulfillmentMetric = channel.ChannelFulfillmentStates.GetState(stateName) ?? channel.ChannelFulfillmentMetrics.GetState(stateName);

            if (fulfillmentMetric != null)
            {
                PelneRex.Resonance.Planning.PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, fulfillmentMetric.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement, allowCountDecrease, elemBreakdown);
            }
        }

        /// <summary>
        /// Looks only among the metrics. A state with the same name is never used, and an unknown
        /// name is ignored.
        /// </summary>
        private static void UpdateMetricResults(IChannelDataflow channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement, bool allowCountDecrease)
        {
            var fulfillmentMetric = channel.ChannelFulfillmentMetrics.GetState(stateName);
            if (fulfillmentMetric != null)
            {
                PelneRex.Resonance.Planning.PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, fulfillmentMetric.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement, allowCountDecrease);
            }
        }

        /// <summary>
        /// Describes the staging table ImportEmailTrackingDataViaDM creates. The name depends only
        /// on the channel's suffix, so each channel has one table that all of its executions reuse.
        /// </summary>
        private static DatabaseTable GetTempEVBEBEXStatesDatabaseTable(ChannelAcoustic channel, IQueryGenerator queryGenerator)
        {
            var tableName = "NORTALIA_Acoustic_State";
            if (!string.IsNullOrEmpty(channel.DataManagementImportTableSuffix))
            {
                // A suffix "eu1" gives NORTALIA_Acoustic_State_EU1 before the name goes through
                // GetDBLimitedFieldName and RemoveIllegalCharacters.
                tableName += "_" + channel.DataManagementImportTableSuffix.ToUpper();
            }
            var stateTable = new DatabaseTable
            {
                TableName = queryGenerator.GetDBLimitedFieldName(tableName).RemoveIllegalCharacters(),
                Schema = queryGenerator.WriteSchema
            };

            // Column sizes are 100 for AddressKey and FulfillmentState, 50 for ChannelID, 2048 for
            // URL and 2000 for EventName. Changes must match the data the loader writes.
            stateTable.AddColumn("AddressKey", ColumnDataType.VariableLengthString, queryGenerator.GetDatabaseType(ColumnDataType.VariableLengthString, 100), 0);
            stateTable.AddColumn("Timestamp", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0), 0);
            stateTable.AddColumn("FulfillmentState", ColumnDataType.VariableLengthString, queryGenerator.GetDatabaseType(ColumnDataType.VariableLengthString, 100), 0);
            stateTable.AddColumn("ChannelID", ColumnDataType.VariableLengthString, queryGenerator.GetDatabaseType(ColumnDataType.VariableLengthString, 50), 0);
            stateTable.AddColumn("ChannelExecutionID", ColumnDataType.GUID, queryGenerator.GetDatabaseType(ColumnDataType.GUID, 0), 0);
            stateTable.AddColumn("URL", ColumnDataType.VariableLengthString, queryGenerator.GetDatabaseType(ColumnDataType.VariableLengthString, 2048, true), 0);
            stateTable.AddColumn("EventName", ColumnDataType.VariableLengthString, queryGenerator.GetDatabaseType(ColumnDataType.VariableLengthString, 2000, true), 0);

            return stateTable;

        }
        /// <summary>
        /// Logout failures are logged, not thrown. Every caller runs this in finally, where a throw
        /// would replace the exception already in flight.
        /// </summary>
        private static void LogOutService(AcousticWebAccessProvider? service)
        {
            try
            {
                service?.Logout();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Returns the attribute value and Checks to see if it is present, if so return the value otherwise do a check on whether the link has a default value set and return that
        /// </summary>
        /// <param name="personalizeLinkParameters">LinkParameter settings</param>
        /// <param name="attributeName">Attribute to check for default values</param>
        /// <param name="attributeValue">The current attribute value</param>
        /// <returns>The current attribute value if it exists, otherwise the default value if the attribute exists</returns>
        public static object? TryGetLinkParameterDefaultValue(Dictionary<string, object?>? personalizeLinkParameters, string attributeName, object? attributeValue)
        {
            // With no parameter map, the value passes through unchanged, null included.
            if (personalizeLinkParameters == null)
            {
                return attributeValue;
            }

            // The default is used only when the value is null and the key exists. A value of "" is
            // kept, and a default stored as null still returns null.
            if (personalizeLinkParameters.ContainsKey(attributeName) && attributeValue is null)
            {
                return personalizeLinkParameters[attributeName];
            };

            return attributeValue;
        }

        /// <summary>
        /// Removes all bad characters from the attribute name (Spaces, symbols, etc)
        /// </summary>
        /// <param name="attributeName">The attribute to fix</param>
        /// <returns>Returns the new attribute value</returns>
        public static string ReformatAttributeName(string attributeName)
        {
            // Spaces become underscores before other characters are stripped, so "First Name"
            // reaches RemoveIllegalCharacters as "First_Name" and keeps a separator.
            if (attributeName?.Contains(' ') == true)
            {
                attributeName = attributeName.Replace(' ', '_');
            }
            return attributeName.RemoveIllegalCharacters();
        }

        public static bool IsValidEmailAddress(string emailAddress)
        {
            try
            {
                new MailAddress(emailAddress);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the custom formatting calls of the five listed names in content and replaces each
        /// whole call text with the value of its first parameter. The calls found are returned so a
        /// caller can work with them afterwards. Any failure, including a call with no parameters,
        /// is wrapped in FailedToReTagAllCustomFormattingFunctions.
        /// </summary>
        [Localizable(false)]
        internal static string ReTaggedAllFormatting(string content, string contentType, out List<CustomFormattingFunc> customFormattingFunctions)
        {
            try
            {
                // The output list is created before the empty check, so null or empty content
                // returns unchanged with an empty list.
                customFormattingFunctions = new List<CustomFormattingFunc>();
                if (string.IsNullOrEmpty(content))
                {
                    return content;
                }

                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatDateTime", contentType, content));
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatTime", contentType, content));
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatDecimalOrMoney", contentType, content));
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatCurrency", contentType, content));
                // Searches need an exact name followed by "(". Custom_FormatCurrency therefore
                // never matches inside Custom_FormatCurrency2(, and Custom_FormatTime never
                // matches inside Custom_FormatDateTime.
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatCurrency2", contentType, content));

                foreach (var func in customFormattingFunctions)
                {
                    // string.Replace changes every copy of the same call text at once, so repeated
                    // identical calls in the content all get the same value.
                    content = content.Replace(func.FunctionDefinition, func.Parameters.First().Value);
                }

                return content;
            }
            catch (Exception ex)
            {
                throw AcousticPelneRexException.FailedToReTagAllCustomFormattingFunctions(ex);
            }
        }

        /// <summary>
        /// Scans source one character at a time for funcName followed by "(", pushing each start on
        /// a stack. Every ")" closes the most recently opened match, and the text from start to ")"
        /// becomes a CustomFormattingFunc. Nested calls come out inner first, and a ")" with no
        /// open match is ignored.
        /// </summary>
        internal static List<CustomFormattingFunc> FindAllFormatting(string funcName, string contentType, string source)
        {
            try
            {

                var parameters = new List<CustomFormattingFunc>();
                var arrayOfContent = source.ToCharArray();
                var funcList = new Stack<int>();
                var index = 0;

                if (arrayOfContent.Length > 0)
                {
                    do
                    {
                        // The name must end before the last character, because the character after
                        // it is read as the "(" check. A name at the very end of source can never
                        // match.
                        if (index + funcName.Length < arrayOfContent.Length)
                        {
                            var candidate = new string(arrayOfContent, index, funcName.Length);
                            // For "Custom_FormatTime(x)" (20 characters, name 17), index 0 matches
                            // and position 17 is "(", so 0 is pushed. At index 19 the ")" pops 0
                            // and the definition is Substring(0, 20), the whole call.
                            if (funcName == candidate && arrayOfContent[index + funcName.Length] == '(')
                            {
                                funcList.Push(index);
                            }
                        }

                        if (arrayOfContent[index] == ')' && funcList.Count > 0)  // Assuming ')' cannot be used as normal chars in html attributes etc.
                        {
                            var pos = funcList.Pop();
                            // Matches still open when the scan ends are dropped and not returned.
                            var definition = source.Substring(pos, index - pos + 1);
                            parameters.Add(new CustomFormattingFunc(definition, contentType));
                        }
                        index++;
                    } while (index < arrayOfContent.Length);
                }

                return parameters;
            }
            catch (Exception ex)
            {
                throw AcousticPelneRexException.FailedToSearchCustomFormattingFunctions(ex);
            }
        }

        /// <summary>
        /// Downloads a CSV from the location specified in the FTPHelper property of the guid location
        /// </summary>
        /// <param name="channel">The Channel that is downloading</param>
        /// <param name="opsConnection">The config settings that contain the export location id</param>
        /// <param name="exportFilePath">The remote file to download</param>
        /// <param name="remoteFilePath">The path of the remote file</param>
        /// <param name="localFilePath">The local path of the file once transferred</param>
        public static void DownloadDataExportFile(ChannelAcoustic channel, string opsConnection, string exportFilePath, out string remoteFilePath, out string localFilePath)
        {
            // Builds the remote path and a per-client local path, then runs the export FTP
            // location's download command through the channel. Both out values are written before
            // any check can throw, so callers that clean up in finally still see them. Errors are
            // logged and rethrown.
            try
            {
                localFilePath = string.Empty;
                remoteFilePath = string.Empty;
                // Paths without a leading slash are placed under download/: "ab12.zip" becomes
                // "download/ab12.zip", while "/exports/ab12.zip" stays as it is.
                remoteFilePath = !exportFilePath.StartsWith("/") ? "download/" + exportFilePath : exportFilePath;
                var xmlFile = exportFilePath.Split('/').Last();
                // Files land in <FileOutputDirectory>/Acoustic/<client id>, so clients on the same
                // host keep separate folders. The folder is created on first use.
                var localWorkingFolderFullPath = Path.Combine(AcousticHelper.GetWorkingFolder(opsConnection), "Acoustic", ClientDetails.ThreadClientID.ToString()!);
                if (!Directory.Exists(localWorkingFolderFullPath))
                {
                    Directory.CreateDirectory(localWorkingFolderFullPath);
                }
                localFilePath = Path.Combine(localWorkingFolderFullPath, xmlFile);

                // Checked after the local paths are set, so a missing location still leaves
                // localFilePath pointing at a file that was never written.
                if (!channel.ExportFtpLocationId.HasValue)
                {
                    throw new AcousticPelneRexException("Export FTP location not found");
                }

                // The location is read again from storage on each call, and its download command
                // is then pointed at the two paths built above.
                var downCommand = AcousticHelper.GetLatestFtpLocation(opsConnection, channel.ExportFtpLocationId.Value).GetDownloadFromFTPCommand();

                downCommand.FTPPath = remoteFilePath;
                downCommand.LocalPath = localFilePath;

                // The command reports failure through error and not by throwing, so the error is
                // thrown here to reach the catch.
                channel.RequestCommand(downCommand, out var error);

                if (error != null)
                {
                    throw error;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Opens a new StorageDataContext on each call and returns the location with the given id.
        /// If the collection is not an FTPLocations, the cast gives null and the method returns
        /// null.
        /// </summary>
        public static FTPLocation GetLatestFtpLocation(string opsConnectionString, Guid ftpLocationId)
        {
            try
            {
                return (new StorageDataContext(opsConnectionString).GetObjectCollection(typeof(FTPLocations)) as FTPLocations)?.GetObject(ftpLocationId);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Unpacks a downloaded zip into a sibling folder named after the file with "_unzip" in
        /// place of the extension, through an UnZipCommand run by the channel. A missing file
        /// throws. A path with no parent folder logs an error and returns with no directory. Errors
        /// are logged and rethrown.
        /// </summary>
        public static void UnzipDataExportFile(ChannelAcoustic channel, string localFilePath, out string? unzipLocalDirectory)
        {
            try
            {
                unzipLocalDirectory = null;
                if (!File.Exists(localFilePath))
                {
                    throw AcousticPelneRexException.FailedToUnzipFileBecauseTheFileIsNoLongerAvailable(localFilePath);
                }
                // A DirectoryInfo built on the file's path is used only for Parent, which is the
                // folder that holds the zip.
                var reportDirInfo = new DirectoryInfo(localFilePath);
                var zipFileInfo = new FileInfo(localFilePath);
                var fileName = zipFileInfo.Name;
                var fileExt = zipFileInfo.Extension;
                // The last case-insensitive occurrence of the extension is cut off: "ab12.zip"
                // gives "ab12_unzip".
                var unzipDirName = fileName.Substring(0, fileName.LastIndexOf(fileExt, StringComparison.InvariantCultureIgnoreCase)) + "_unzip";

                if (reportDirInfo.Parent != null)
                {
                    unzipLocalDirectory = Path.Combine(reportDirInfo.Parent.FullName, unzipDirName);
                }

                // A null result here means the zip had no parent folder. That is logged and
                // returned without throwing, and ImportEmailTrackingData then skips the event
                // import.
                if (string.IsNullOrEmpty(unzipLocalDirectory))
                {
                    AcousticHelper.LogErrorMessage(channel, "Unzip directory is empty");
                    return;
                }

                if (!Directory.Exists(unzipLocalDirectory))
                {
                    Directory.CreateDirectory(unzipLocalDirectory);
                }

                // The target folder already exists when the command runs, and it is created here
                // if needed.
                var unZipCommand = new UnZipCommand
                {
                    ZipPath = localFilePath,
                    TargetFolder = unzipLocalDirectory
                };

                // As with the download, a command error comes back through error and is thrown to
                // reach the catch.
                channel.RequestCommand(unZipCommand, out var error);
                if (error != null)
                {
                    throw error;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Deletes each listed file that exists. Null or empty entries are skipped because
        /// File.Exists returns false for them. With ignoreError true, each failure is traced and
        /// the rest are still tried. With false, the first failure is logged and rethrown and the
        /// later files are left.
        /// </summary>
        public static void DeleteLocalFiles(bool ignoreError, params string?[] files)
        {
            try
            {
                if (ignoreError)
                {
                    foreach (var filePath in files)
                    {
                        if (File.Exists(filePath))
                        {
                            try
                            {
                                File.Delete(filePath);
                            }
                            catch (Exception ex)
                            {
                                Trace.TraceError(typeof(AcousticHelper).FullName + Environment.NewLine + ex);
                            }
                        }
                    }
                }
                else
                {
                    // Strict mode: the first failed delete leaves the loop through the outer
                    // catch.
                    foreach (var filePath in files)
                    {
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same contract as DeleteLocalFiles for directories. The tolerant branch deletes each tree
        /// recursively, while the strict branch calls Directory.Delete without the recursive flag.
        /// </summary>
        public static void DeleteLocalDirectories(bool ignoreError, params string[] directoryPaths)
        {
            try
            {
                if (ignoreError)
                {
                    foreach (var directoryPath in directoryPaths)
                    {
                        if (Directory.Exists(directoryPath))
                        {
                            try
                            {
                                Directory.Delete(directoryPath, true);
                            }
                            catch (Exception ex)
                            {
                                Trace.TraceError(typeof(AcousticHelper).FullName + Environment.NewLine + ex);
                            }
                        }
                    }
                }
                else
                {
                    foreach (var directoryPath in directoryPaths)
                    {
                        if (Directory.Exists(directoryPath))
                        {
                            Directory.Delete(directoryPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sends one delete command for all the given remote paths, null entries included, to the
        /// channel's export FTP location.
        /// </summary>
        public static void DeleteRemoteFiles(ChannelAcoustic channel, string opsConnection, bool ignoreError, params string?[] files)
        {
            try
            {
                // This check runs whatever ignoreError says, so a channel with no export location
                // makes even a tolerant cleanup throw.
                if (!channel.ExportFtpLocationId.HasValue)
                {
                    throw new AcousticPelneRexException("Export FTP location not found");
                }

                var wfLoc = GetLatestFtpLocation(opsConnection, channel.ExportFtpLocationId.Value);

                if (ignoreError)
                {
                    try
                    {
                        // Tolerant mode discards the command's error and traces only exceptions
                        // thrown while building or sending it.
                        var destCommand = wfLoc.GetDeleteFromSFTPCommand(files.ToList());
                        channel.RequestCommand(destCommand, out _);
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceError(typeof(AcousticHelper).FullName + Environment.NewLine + ex);
                    }
                }
                else
                {
                    // Strict mode wraps a reported command error in an AcousticPelneRexException
                    // with the original as the inner exception.
                    var destCommand = wfLoc.GetDeleteFromSFTPCommand(files.ToList());
                    channel.RequestCommand(destCommand, out var error);
                    if (error != null)
                    {
                        throw new AcousticPelneRexException("Failed to delete remote files", error);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the FileOutputDirectory configuration value as a string, or null when the
        /// setting or its value is absent. DownloadDataExportFile combines this into its local
        /// folder path.
        /// </summary>
        public static string GetWorkingFolder(string opsConnectionString)
        {
            try
            {
                return ConfigurationHelper.GetValue(opsConnectionString, "FileOutputDirectory", true)?.Value?.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
