/*
 * Imports send-level delivery statistics for a batch of channel executions and writes them as
 * metric rows on each execution. For each execution, the first phase reads the send list from its
 * Details XML and queries the ET client for qualifying Send objects by email name. It sums their
 * counts into the metric rows, advances the shared lastImport watermark held in elemConfig and
 * submits the data context. The second phase reads grouped state counts from the operational
 * database, lowers Delivered by bounces and writes the state rows plus derived rows such as Not
 * Opened. The FTP helpers pick external or default settings by one shared three-part condition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using ResonancePluginGlobalization = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
#pragma warning disable CA1416

    public partial class ExactTargetHelper
    {
        //
        // import send level reporting data from the ET web service and the database
        [Localizable(false)]
        public static void ImportSendLevelReportingData(InteractionWorkflowDataContext dataContext,
            ChannelEmailDataTransfer channel, List<ChannelExecution> activeFulfillmentActivities,
            XElement elemConfig, DatabaseAdapterObjects databaseObjects,
            string opsConnection, StringBuilder syncLogBuilder)
        {
            // The outer try only logs and rethrows; errors inside each execution are caught in the
            // loop, so one bad execution does not stop the rest.
            try
            {
                ExtensionHelper.AddSyncLog(syncLogBuilder, "Starting import send level reporting data");
                //
                // Get the ET client
                var etClient = GetExactTargetClient(channel);
                // The watermark comes from the lastImport attribute written with the round-trip
                // "o" format below; a missing attribute leaves it null, which marks a first run.
                DateTime? lastApiCallTime = null;
                if (elemConfig.Attribute("lastImport") != null)
                {
                    lastApiCallTime =
                        DateTime.Parse(elemConfig.Attribute("lastImport")?.Value);
                }

                // isFirstExecution and importCutoffTime are fixed for the whole run while
                // lastApiCallTime keeps moving, so a newer send found early in the loop does not
                // raise the cutoff for later executions.
                var isFirstExecution = !lastApiCallTime.HasValue;
                var importCutoffTime = lastApiCallTime;
                // These track the slowest execution and the phase-two failure count for the sync
                // log at the end.
                var maxProcessingTimeChannelExecId = 0;
                var maxProcessingTime = new TimeSpan(0);
                var failedCount = 0;

                //
                // Loop the channel executions and populate the metric rows.
                foreach (var channelExecution in activeFulfillmentActivities)
                {
                    // The timer covers both phases of this execution, including the remote calls
                    // and both SubmitChanges calls.
                    var executionStartTime = DateTime.Now;
                    // currentDeliveredValue is the base for the bounce-adjusted Delivered count in
                    // phase two; it stays 0 when there is no existing Sent row and no send reports
                    // anything.
                    long currentDeliveredValue = 0;
                    try
                    {
                        // Whether a Sent row already exists decides below whether sends from the
                        // last day are always refreshed.
                        var targetStateResult = channelExecution.ChannelExecutionResults?.Where(res => res.StateName == "Sent").FirstOrDefault();
                        var hasTargetState = false;
                        if (targetStateResult != null)
                        {
                            hasTargetState = true;
                            currentDeliveredValue = Convert.ToInt64(targetStateResult.CurrentValue);
                        }
                        //
                        // get the Send names from the Details column.  Unfortunately, there's no FK.
                        var details = ContextHelper.ConvertStringtoXML(channelExecution.Details);
                        // When Details gives no XML, phase one is skipped, including the watermark
                        // update and its SubmitChanges, but phase two still runs.
                        if (details != null)
                        {
                            // These totals are summed over every qualifying send of this execution
                            // and are written once each after the loop.
                            long sent = 0;
                            long delivered = 0;
                            long invalidAddresses = 0;
                            long totalErrors = 0;
                            long forwardedEmails = 0;
                            long existingUndeliverables = 0;
                            long existingUnsubscribes = 0;
                            //
                            // retrieve SentDate, Bounces, Opens, Clicks, and Unsubscribes

                            var numberOfSends = details.Elements().Count();
                            // numberOfSends counts every child, including those skipped by the
                            // status filter, so the "10 or fewer" test uses that full count.
                            foreach (var child in details.Elements())
                            {
                                //
                                // Use only the added or failed triggered sends.
                                if (!child.HasElements || child.Attribute("status") == null ||
                                    child.Attribute("status")?.Value != ChannelExecutionStatus.TriggeredSendAdded.ToString() && child.Attribute("status")?.Value != ChannelExecutionStatus.FailedToSend.ToString())
                                    continue;

                                // Only the first inner element is read; a send without an
                                // emailName cannot be looked up and is skipped.
                                var element = child.Elements().First();
                                if (element.Attribute("emailName") == null)
                                    continue;
                                var sendEmailName = element.Attribute("emailName").Value;
                                // With no sendDate attribute, sendDate stays null and
                                // dataTransfeOnly stays false, so only a first run or a small send
                                // list can trigger a request.
                                DateTime? sendDate = null;
                                var dataTransfeOnly = false;
                                if (element.Attribute("sendDate") != null)
                                {
                                    sendDate = DateTime.Parse(element.Attribute("sendDate").Value);

                                    // Sends aged from 14 days up to, but not including, 17 days
                                    // are marked IsDataTransferOnly when not yet marked and passed
                                    // to CleanUpAssets. Failures are only traced, so the
                                    // statistics import still goes on. Because the window spans
                                    // three days, the call is made on every run that falls inside
                                    // it.
                                    if (DateTime.Now.Subtract(sendDate.Value).TotalDays >= 14 && DateTime.Now.Subtract(sendDate.Value).TotalDays < 17)
                                    {
                                        try
                                        {
                                            if (element.Attribute("IsDataTransferOnly") == null)
                                            {
                                                element.SetAttributeValue("IsDataTransferOnly", "1");
                                            }
                                            CleanUpAssets(etClient, element, out var _);
                                        }
                                        catch (Exception ex)
                                        {
                                            Trace.TraceError(typeof(ExactTargetHelper).FullName + Environment.NewLine + ex);
                                        }
                                    }

                                    // Without an existing Sent row, any send at most one day old
                                    // forces a request even when it is older than the cutoff.
                                    if (!hasTargetState)
                                    {
                                        if (DateTime.Now.Subtract(sendDate.Value).TotalDays <= 1)
                                        {
                                            // if the target state is not available, always refresh the delivered stats
                                            // because the context limit is so low.  But the limit remains the last time.
                                            dataTransfeOnly = true;
                                        }
                                    }
                                }

                                //
                                // issue an API Request for the emails that have a
                                // send date after the last time data was pulled (or this is the first run) or
                                // this is for data transfer (e.g. haven't updated for 3 days) or
                                // it's the last sending of the context
                                if (isFirstExecution
                                    || sendDate.HasValue && sendDate > importCutoffTime
                                    || dataTransfeOnly
                                    || numberOfSends <= 10)
                                {
                                    // Example: with 12 sends and a cutoff on day 10, a send dated
                                    // day 9 is not requested on a later run unless dataTransfeOnly
                                    // is set; with 10 sends or fewer, every send is requested on
                                    // every run.
                                    var request = new RetrieveRequest { ObjectType = "Send" };
                                    request.Properties =
                                        [
                                            "SentDate",
                                            "UniqueOpens",
                                            "NumberSent",
                                            "NumberDelivered",
                                            "HardBounces",
                                            "SoftBounces",
                                            "UniqueClicks",
                                            "Unsubscribes",
                                            "Status",
                                            "ForwardedEmails",
                                            "InvalidAddresses",
                                            "NumberErrored"
                                        ];
                                    // The filter matches EmailName exactly, and only results[0] is
                                    // used below, so when several Send objects share a name only
                                    // the first one returned is counted.
                                    SimpleFilterPart filter = new SimpleFilterPart
                                    {
                                        Property = "EmailName",
                                        SimpleOperator = SimpleOperators.equals,
                                        Value = new[] { sendEmailName }
                                    };

                                    request.Filter = filter;

                                    // A status other than OkStatus, compared case-insensitively,
                                    // or a null status skips this send with no log entry, and the
                                    // send adds nothing to the totals.
                                    if (etClient.Retrieve(request, out _, out var results)?.Equals(OkStatus, StringComparison.InvariantCultureIgnoreCase) == true)
                                    {
                                        if (results.Length > 0)
                                        {
                                            var sendResult = (Send)results[0];
                                            if (sendResult != null)
                                            {
                                                // A send with a null or zero NumberSent adds nothing
                                                // and does not move the watermark.
                                                if (sendResult.NumberSent != null && sendResult.NumberSent > 0)
                                                {
                                                    if (sendResult.NumberSent != null)
                                                    {
                                                        sent += sendResult.NumberSent.Value;
                                                    }
                                                    if (sendResult.NumberDelivered != null)
                                                    {
                                                        delivered += sendResult.NumberDelivered.Value;
                                                    }
                                                    // These counters are not nullable and are added as
                                                    // returned.
                                                    invalidAddresses += sendResult.InvalidAddresses;
                                                    totalErrors += sendResult.NumberErrored;
                                                    forwardedEmails += sendResult.ForwardedEmails;
                                                    existingUndeliverables += sendResult.ExistingUndeliverables;
                                                    existingUnsubscribes += sendResult.ExistingUnsubscribes;
                                                    // The fixed fallback date only takes effect when
                                                    // lastApiCallTime is still null; otherwise it is
                                                    // older than any real watermark and loses the
                                                    // comparison below.
                                                    if (sendDate == null)
                                                        sendDate = new DateTime(2001, 1, 1);
                                                    // lastApiCallTime only moves forward, to the latest
                                                    // send date that returned a positive NumberSent. It
                                                    // is shared across all channel executions in this
                                                    // run, while sends are filtered by the lastImport
                                                    // value read at the start of the run.
                                                    if (lastApiCallTime == null)
                                                    {
                                                        lastApiCallTime = sendDate;
                                                    }
                                                    else if (lastApiCallTime < sendDate)
                                                    {
                                                        lastApiCallTime = sendDate;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The flag is true only for executions with more than 10 sends on a
                            // run that is not the first, and it is passed to every phase-one
                            // metric write.
                            var shouldUpdateTimeStamp = numberOfSends > 10 && !isFirstExecution;
                            // Each metric is written even when its total is zero, for example when
                            // no send qualified for a request on this run.
                            UpdateMetricResults(channel, dataContext, channelExecution, "Sent", sent, shouldUpdateTimeStamp, false);
                            UpdateMetricResults(channel, dataContext, channelExecution, "Delivered", delivered, shouldUpdateTimeStamp, false);
                            UpdateMetricResults(channel, dataContext, channelExecution, "Invalid Addresses", invalidAddresses, shouldUpdateTimeStamp, false);
                            UpdateMetricResults(channel, dataContext, channelExecution, "Total Errors", totalErrors, shouldUpdateTimeStamp, false);
                            UpdateMetricResults(channel, dataContext, channelExecution, "SFMC Existing Unsubscribes", existingUnsubscribes, shouldUpdateTimeStamp, false);
                            UpdateMetricResults(channel, dataContext, channelExecution, "SFMC Existing Undeliverables", existingUndeliverables, shouldUpdateTimeStamp, false);
                            // The Forwarded metric is written only when the channel has the data
                            // management import file enabled.
                            if (channel.DataManagementImportFileEnabled)
                            {
                                UpdateMetricResults(channel, dataContext, channelExecution, "Forwarded", forwardedEmails, shouldUpdateTimeStamp, false);
                            }

                            // A positive sent total counts as proof the send went out. It seeds
                            // currentDeliveredValue when there was no Sent value and turns a
                            // FailedToSend execution back into TriggeredSendAdded.
                            if (sent > 0)
                            {
                                if (currentDeliveredValue == 0)
                                {
                                    currentDeliveredValue = sent;
                                }
                                if (channelExecution.ExecutionStatus == ChannelExecutionStatus.FailedToSend.ToString())
                                {
                                    // the send is completed, so set it's status as success from failed
                                    // because, there might be an account level error when management data import was run.
                                    channelExecution.ExecutionStatus = ChannelExecutionStatus.TriggeredSendAdded.ToString();

                                }
                            }
                            //
                            // increment the lastApiCallTime
                            if (lastApiCallTime != null)
                            {
                                // The watermark is saved after each execution in "o" format, so
                                // the next run parses it at the top. Executions that fail later in
                                // this run do not undo it.
                                if (elemConfig.Attribute("lastImport") == null)
                                {
                                    elemConfig.SetAttributeValue("lastImport",
                                        lastApiCallTime.Value.ToString("o"));
                                }
                                else
                                {
                                    elemConfig.Attribute("lastImport").Value =
                                        lastApiCallTime.Value.ToString("o");
                                }
                            }

                            // Phase-one changes are submitted per execution before the database
                            // phase starts.
                            dataContext.SubmitChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Phase-one errors are logged with the execution ID but do not count
                        // toward failedCount.
                        LogErrorMessage(channel,
                            $"{ResonancePluginGlobalization.ErrorUpdatingExactTargetReportDataID}: {channelExecution.ChannelExecutionID}.  {ResonancePluginGlobalization.Error}: {ex.Message}");
                        LoggerHelper.HandleException(ex);
                    }

                    // Phase two runs whatever happened in phase one and rebuilds state counts from
                    // the operational database.
                    try
                    {
                        // A new counter is built for each execution from the same opsConnection.
                        var stateGroupByCounter = new StateGroupByCounter(opsConnection);
                        var stateGroupByTable =
                            stateGroupByCounter.GetGroupByTable(databaseObjects, channelExecution);
                        // Every fulfillment state except Targeted and exclude states starts at 0,
                        // so states with no database rows are still written as 0.
                        var stateCountDic = new Dictionary<string, long>();
                        var deliveredCount = currentDeliveredValue;
                        long uniqueOpened = 0;
                        long clickThrough = 0;

                        foreach (var fulfillmentState in channel.ChannelFulfillmentStates.GetAllStates())
                        {
                            if (fulfillmentState.Name == "Targeted")
                            {
                                continue;
                            }

                            // The "as" cast means a state that is not a ChannelFulfillmentState is
                            // never treated as an exclude state.
                            var state = fulfillmentState as ChannelFulfillmentState;

                            if (state != null && state.IsExcludeState)
                            {
                                continue;
                            }

                            stateCountDic[fulfillmentState.Name] = 0;
                        }

                        // Column 0 holds the database state name and column 1 its count. Rows with
                        // a null in either column, or with a name that maps to no state, are
                        // ignored.
                        foreach (DataRow row in stateGroupByTable.Rows)
                        {
                            if (row[0] == DBNull.Value || row[1] == DBNull.Value)
                            {
                                continue;
                            }
                            var fm = channel.ChannelFulfillmentStates.GetStateOnDBName(row[0].ToString());
                            var setValue = Convert.ToInt64(row[1]);
                            if (fm != null)
                            {
                                //
                                // trying to avoid the odd reporting results from SFMC
                                //   when this channel execution is for the sent and trying to avoid
                                //   "Other Bounce" more than the available sent
                                if ((fm.Name == "Hard Bounce" || fm.Name == "Soft Bounce" || fm.Name == "Other Bounce") && deliveredCount > setValue)
                                {
                                    // Bounces are subtracted in row order, and a bounce count is
                                    // skipped when it is not below the remaining count. Example:
                                    // 100 delivered, Hard Bounce 60 gives 40, then Soft Bounce 50
                                    // is not subtracted, so 40 remains.
                                    deliveredCount -= setValue;
                                }


                                //
                                // This metric entry is unusual because the "Targeted" value is the only value
                                //   stored in the database.  Everything else, if transmitted to this channel
                                //   is somewhat presumptious.
                                if (fm.Name == "Opened")
                                {
                                    // Opens and clicks are kept for the derived rows written after
                                    // the loop.
                                    uniqueOpened = setValue;
                                }
                                else if (fm.Name == "Click Through")
                                {
                                    clickThrough = setValue;
                                }

                                // The indexer adds a key when it is missing, so a state that was
                                // left out above, such as Targeted or an exclude state, is still
                                // written when the database returns it.
                                stateCountDic[fm.Name] = setValue;
                            }
                        }

                        foreach (var item in stateCountDic)
                        {
                            // For a positive Click Through count, the link breakdown total is
                            // raised to at least the state count. Example: breakdown 40 and state
                            // 55 writes 55 as SpecificLinkClicks along with the breakdown.
                            if (item.Key == "Click Through" && item.Value > 0)
                            {
                                //
                                // undercount of the link click if tracking is only checked
                                //   during the data import interval - CSO-798
                                var linkClickBreakdown = channel.GetLinkClickBreakdown(databaseObjects, channelExecution,
                                    out var totalClick, "ClickThrough");
                                if (totalClick < item.Value)
                                {
                                    totalClick = item.Value;
                                }

                                UpdateResults(channel, dataContext, channelExecution,
                                    ResonancePluginGlobalization.SpecificLinkClicks, totalClick, false, false,
                                    linkClickBreakdown);
                            }

                            // Every dictionary entry, Click Through included, is written with its
                            // plain count.
                            UpdateResults(channel, dataContext, channelExecution, item.Key, item.Value, false, false);
                        }

                        // Not Opened is the Targeted row value minus unique opens; for example,
                        // 500 targeted and 120 opened writes 380. Nothing is written when there is
                        // no Targeted row.
                        var notOpenedRow = channelExecution.ChannelExecutionResults.Where(res => res.StateName == "Targeted").FirstOrDefault();
                        if (notOpenedRow != null)
                        {
                            var curNotOpenedCount = Convert.ToInt64(notOpenedRow.CurrentValue);
                            UpdateResults(channel, dataContext, channelExecution, "Not Opened", curNotOpenedCount - uniqueOpened, false, true);
                        }

                        // The row is written only when the difference is not negative; 120 opens
                        // and 30 clicks give 90, while more clicks than opens leaves the row
                        // untouched.
                        if (uniqueOpened >= clickThrough)
                        {
                            UpdateResults(channel, dataContext, channelExecution, "Opened, Not Clicked Through", uniqueOpened - clickThrough, false, true);
                        }
                        // Delivered is written a second time, now with the bounce-adjusted count
                        // and the last flag set, after the summed value from phase one.
                        UpdateMetricResults(channel, dataContext, channelExecution, "Delivered", deliveredCount, false, true);
                    }
                    catch (Exception ex)
                    {
                        // Only database-phase failures are counted for the sync log summary.
                        failedCount++;
                        LogErrorMessage(channel, $"{ResonancePluginGlobalization.ErrorUpdatingExactTargetReportDatabaseDataID}: {channelExecution.ChannelExecutionID}.  {ResonancePluginGlobalization.Error}: {ex.Message}");
                        LoggerHelper.HandleException(ex);
                    }

                    // The submit runs even after a phase-two exception, so changes made before the
                    // failure are submitted too.
                    dataContext.SubmitChanges();

                    // The comparison is strict, so among equal times the first execution is the
                    // one kept.
                    var executionEndTime = DateTime.Now - executionStartTime;
                    if (executionEndTime.TotalSeconds > maxProcessingTime.TotalSeconds)
                    {
                        maxProcessingTime = executionEndTime;
                        maxProcessingTimeChannelExecId = channelExecution.ChannelExecutionID;
                    }
                }
                // The processed count is the full list size, failed executions included.
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"{activeFulfillmentActivities.Count} channel execution processed");
                if (failedCount > 0)
                {
                    ExtensionHelper.AddSyncLog(syncLogBuilder, $"{failedCount} of {activeFulfillmentActivities.Count} channel execution failed - see the server log for details");
                }
                // The "c" format prints the TimeSpan in its constant form, such as 00:01:05.
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Max processing time: CXID({maxProcessingTimeChannelExecId})-{maxProcessingTime:c}");
                ExtensionHelper.AddSyncLog(syncLogBuilder, "Import send level reporting data completed");
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with its original stack, so the caller
                // sees the failure.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The external location is used only when the flag is set and both the external key and
        /// host are non-empty; otherwise the fixed default customer key applies. Only CustomerKey
        /// is filled.
        /// </summary>
        public static ExactTargetClient.FileTransferLocation GetDataTransferFTPLocation(IExactTargetChannel channel)
        {
            var results = new ExactTargetClient.FileTransferLocation();

            if (channel.UseExternalDataTransferFTP && !string.IsNullOrEmpty(channel.ExternalDataTransferFTPKey) && !string.IsNullOrEmpty(channel.ExternalDataTransferFTPHost))
            {
                results.CustomerKey = channel.ExternalDataTransferFTPKey;
            }
            else
            {
                results.CustomerKey = "ExactTarget Enhanced FTP";
            }
            return results;
        }

        /// <summary>
        /// Same condition as above; example: flag set but host empty falls back to SecureFTPHost.
        /// </summary>
        public static string GetFTPHost(IExactTargetChannel channel)
        {
            //configuration information setting
            if (channel.UseExternalDataTransferFTP && !string.IsNullOrEmpty(channel.ExternalDataTransferFTPKey) && !string.IsNullOrEmpty(channel.ExternalDataTransferFTPHost))
            {
                return channel.ExternalDataTransferFTPHost;
            }
            return channel.SecureFTPHost;
        }

        /// <summary>
        /// Same condition, so host, user and key always come from the same source.
        /// </summary>
        public static string GetFTPUser(IExactTargetChannel channel)
        {
            //configuration information setting
            if (channel.UseExternalDataTransferFTP && !string.IsNullOrEmpty(channel.ExternalDataTransferFTPKey) && !string.IsNullOrEmpty(channel.ExternalDataTransferFTPHost))
            {
                return channel.ExternalDataTransferFTPUserName;
            }
            return channel.SecureFTPUserName;
        }
        /// <summary>
        /// The external password is returned as stored, while the default one goes through
        /// GetDecryptedPassword.
        /// </summary>
        public static string GetFTPPassword(IExactTargetChannel channel)
        {
            //configuration information setting
            if (channel.UseExternalDataTransferFTP && !string.IsNullOrEmpty(channel.ExternalDataTransferFTPKey) && !string.IsNullOrEmpty(channel.ExternalDataTransferFTPHost))
            {
                return channel.ExternalDataTransferFTPPassword;
            }
            return channel.SecureFTPPassword.GetDecryptedPassword();
        }
    }

    #pragma warning restore CA1416
}
