/*
 * Connects a channel plugin to a SOAP email-marketing service and imports its reporting data.
 * GetExactTargetClient builds the client, using either an OAuth header behaviour or username
 * credentials. CreateError turns HTTP failures with a JSON error body into channel exceptions.
 * FlushPendingSuppressions resolves email addresses for collected suppression events and writes
 * them to an import table. ImportSendLevelReportingData walks the active channel executions: it
 * totals per-send metrics, cleans up assets of old batches, stores the totals, then rebuilds state
 * counts from a database group-by table. The lastImport attribute on the config element is the
 * high-water mark that carries between runs.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.OAuth;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml.Linq;
using Globalization = PelneRex.Plugins.Globalization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    [Localizable(false)]
    public partial class ExactTargetHelper
    {
        public const int RetryAttemptStart = 1;
        private const string MoreDataAvailableStatus = "moredataavailable";
        /// <summary>
        /// Compared case-insensitively with the status returned by RetrieveSendMetrics; any other
        /// status means the send adds nothing to the totals.
        /// </summary>
        private const string OkStatus = "ok";

        private const int SubscriberEmailResolutionBatchSize = 500;

        private const string ConditionalBlockOpen = "%%[IF ";
        private const string ConditionalBlockClose = "%%[ENDIF]%%";
        private const string HoistedVariablePrefix = "NORTALIASmartAsset";

        // Resolves the email address for each collected suppression event and adds the
        // fulfillment suppression rows in a single batch. Events whose key cannot be resolved
        // are still added with a NULL address.
        [Localizable(false)]
        private static void FlushPendingSuppressions(
            IExactTargetChannel channel,
            SoapClient client,
            StateImportData importTable,
            List<PendingSuppressionEvent> pendingSuppressions)
        {
            // A null or empty list returns before any remote lookup is made.
            if (pendingSuppressions == null || pendingSuppressions.Count == 0)
            {
                return;
            }

            // One lookup covers every event's key; each event then reads its address from the
            // returned dictionary instead of making its own call.
            var emailBySubscriberKey = ResolveSubscriberEmails(
                channel,
                client,
                pendingSuppressions.Select(p => p.SubscriberKey));

            var unresolvedCount = 0;
            foreach (var pending in pendingSuppressions)
            {
                string resolvedEmail = null;
                // Null or blank keys skip the lookup, so they stay null and count as unresolved.
                if (!string.IsNullOrWhiteSpace(pending.SubscriberKey))
                {
                    // If the key is missing, TryGetValue leaves resolvedEmail null, so the event
                    // is counted as unresolved below.
                    emailBySubscriberKey.TryGetValue(pending.SubscriberKey, out resolvedEmail);
                }

                if (string.IsNullOrWhiteSpace(resolvedEmail))
                {
                    unresolvedCount++;
                }

                // Every pending event produces a row whether or not its address was found; the
                // resolved address, possibly null, is the last argument.
                importTable.Add(
                    pending.SubscriberKey,
                    pending.StateName,
                    pending.ChannelExecutionID,
                    pending.EventDate,
                    string.Empty,
                    true,
                    pending.SuppressionMethod,
                    null,
                    resolvedEmail);
            }

            // Logs one summary per flush rather than one line per event; for example, 3 failures
            // out of 10 events gives "3 of 10".
            if (unresolvedCount > 0)
            {
                LogChannelErrorMessage(channel, $"Could not resolve an email address for {unresolvedCount} of {pendingSuppressions.Count} Salesforce Marketing Cloud suppression events; those contacts have not been added to the suppression table");
            }
        }

        [Localizable(false)]
        public static SoapClient GetExactTargetClient(IExactTargetChannel channel)
        {
            // Each call builds a new client from the channel's service address, so a changed
            // address or credential takes effect on the next call.
            var endPointAddress = new EndpointAddress(channel.ServiceAddress);
            
            // Elements are added as security (optional), then message encoding, then transport; a
            // WCF custom binding needs the transport element last.
            var binding = new CustomBinding();
            // Username-over-transport security is added only when OAuth is off; with OAuth the
            // header behaviour added below supplies authentication instead.
            if (!channel.OAuthAuthenticationEnabled)
            {
                binding.Elements.Add(SecurityBindingElement.CreateUserNameOverTransportBindingElement());
            }
            // Uses SOAP 1.2 with WS-Addressing August 2004. Reader quotas are raised to
            // int.MaxValue so deep or large retrieve responses are not rejected by the default
            // limits.
            var textBindingElement = new TextMessageEncodingBindingElement
            {
                MessageVersion = MessageVersion.Soap12WSAddressingAugust2004,
                ReaderQuotas =
                {
                    MaxDepth = int.MaxValue,
                    MaxStringContentLength = int.MaxValue,
                    MaxArrayLength = int.MaxValue,
                }
            };
            binding.Elements.Add(textBindingElement);
            // 655360000 bytes is about 625 MB, the largest response the transport will accept.
            binding.Elements.Add(new HttpsTransportBindingElement { MaxReceivedMessageSize = 655360000 });
            // Sends and receives both time out after 35 minutes, allowing for long retrieve calls.
            binding.SendTimeout = new TimeSpan(0, 35, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 35, 0);

            var endPoint = new SoapClient(binding, endPointAddress);

            if (channel.OAuthAuthenticationEnabled)
            {                
                // The OAuth branch adds the header behaviour and requests a token; it sets no
                // username credentials and adds no tracing inspector.
                endPoint.Endpoint.EndpointBehaviors.Add(new FuelOAuthHeaderBehavior(channel));
                OauthAccessTokenInfo.Request(channel);
            }
            else if (endPoint.ClientCredentials != null)
            {
                endPoint.ClientCredentials.UserName.UserName = channel.LoginName;
                // The stored password is decrypted with GetDecryptedPassword before it is
                // assigned.
                endPoint.ClientCredentials.UserName.Password = channel.LoginPassword.GetDecryptedPassword();

                // The message inspector is attached only on the username path, and only when SOAP
                // tracing is turned on.
                if (channel.IsSoapTracingEnabled)
                {
                    var msgInspector = new MessageViewerInspector { TraceEnabled = channel.IsSoapTracingEnabled };
                    endPoint.Endpoint.EndpointBehaviors.Add(msgInspector);
                }
            }
            return endPoint;
        }

        [Localizable(false)]
        internal static ExactTargetPelneRexException CreateError(RetryableHttpClientPelneRexException exception)
        {
            // With no response body, the original exception message is used unchanged.
            if (exception.Content == null)
            {
                return ExactTargetPelneRexException.WithMessage(exception.Message, exception);
            }
            // The using block disposes the reader, and with it the response stream, after the body
            // has been read once.
            using (var reader = new StreamReader(exception.Content))
            {
                var responseContent = reader.ReadToEnd();
                if (string.IsNullOrWhiteSpace(responseContent))
                {
                    return ExactTargetPelneRexException.WithMessage(exception.Message, exception);
                }

                // Only a body that starts with '{' after trimming is parsed as JSON; HTML, XML or
                // plain-text bodies keep the original message.
                if (!responseContent.Trim().StartsWith('{'))
                {
                    return ExactTargetPelneRexException.WithMessage(exception.Message, exception);
                }

                var errorCode = string.Empty;
                var errorDescription = string.Empty;
                var errorDoucmentation = string.Empty;
                var jsonReponse = Newtonsoft.Json.Linq.JObject.Parse(responseContent);

                var errorDetails = new StringBuilder(128);

                // These are the standard OAuth 2.0 error response fields: error, error_description
                // and error_uri.
                if (jsonReponse.ContainsKey("error"))
                {
                    errorCode = jsonReponse["error"].Value<string>();
                    // For {"error":"invalid_client","error_description":"bad secret"}, the message
                    // becomes "Error Code: invalid_client, Error Description: bad secret". If
                    // "error" is absent, the text starts with ", Error Description:".
                    errorDetails.AppendFormat("Error Code: {0}", errorCode);
                }
                if (jsonReponse.ContainsKey("error_description"))
                {
                    errorDescription = jsonReponse["error_description"].Value<string>();
                    errorDetails.AppendFormat(", Error Description: {0}", errorDescription);
                }
                if (jsonReponse.ContainsKey("error_uri"))
                {
                    errorDoucmentation = jsonReponse["error_uri"].Value<string>();
                    errorDetails.AppendFormat(", Documentation: {0}", errorDoucmentation);
                }

                // A JSON object with none of the three keys leaves the builder empty, so the
                // exception's own message is used instead.
                if (errorDetails.ToString().Trim().Length == 0)
                {
                    errorDetails = new StringBuilder(exception.Message);
                }

                return ExactTargetPelneRexException.WithMessage(errorDetails.ToString(), exception);
            }
        }
                
        /// <summary>
        /// Each execution goes through two phases. A non-Completed execution first has its send
        /// metrics summed and assets cleaned up. Every execution then has its state counts rebuilt.
        /// A failure in either phase is logged and the loop moves on; only a failure outside those
        /// phases is rethrown.
        /// </summary>
        public static void ImportSendLevelReportingData(InteractionWorkflowDataContext dataContext, ChannelExactTargetEmail channel, List<ChannelExecution> activeFulfillmentActivities,
            IDatabaseAccess mainDB, XElement elemConfig, DatabaseAdapterObjects dbObjects,
            string opsConnection, List<ExactTargetSendJob> sendJobs)
        {
            try
            {
                // One client serves every execution and send job in this run.
                var client = GetExactTargetClient(channel);

                // Storage for where the query helper will put data
                StateGroupByCounter groupByCounter = new StateGroupByCounter(opsConnection);

                // lastImportDate is shared across all executions in the loop, while jobs are
                // filtered by the lastImport value read at the start of the run.
                DateTime? lastImportDate = null;
                // lastImport is read with DateTime.Parse and written back later in round-trip "o"
                // format.
                if (elemConfig.Attribute("lastImport") != null)
                {
                    lastImportDate =
                        DateTime.Parse(
                            elemConfig.Attribute("lastImport")?.Value);
                }
                // With no stored lastImport, metrics are fetched for every send job of every
                // execution.
                var forceRefreshStats = !lastImportDate.HasValue;
                var importCutoffTime = lastImportDate;

                // Executions run from highest ID to lowest.
                foreach (ChannelExecution channelExecution in activeFulfillmentActivities.OrderByDescending(ch => ch.ChannelExecutionID))
                {
                    long sentCount = 0;
                    // Completed executions skip metric retrieval and asset cleanup, but still have
                    // their state counts rebuilt below.
                    if (channelExecution.ExecutionStatus != (ChannelExecutionStatus.Completed).ToString())
                    {
                        try
                        {
                            // An existing "Sent" result supplies the starting sent count and marks
                            // that metrics were already recorded; that mark turns off the
                            // recent-send rule below.
                            var sentResult = (channelExecution.ChannelExecutionResults ?? new List<ChannelExecutionResult>()).Where(res => res.StateName == "Sent").FirstOrDefault();
                            bool resultFound = false;
                            if (sentResult != null)
                            {
                                resultFound = true;
                                sentCount = Convert.ToInt64(sentResult.CurrentValue);
                            }
                            // If the Details XML does not convert, metrics and cleanup are
                            // skipped; the state-count phase still runs.
                            XElement configData = ContextHelper.ConvertStringtoXML(channelExecution.Details);
                            if (configData != null)
                            {

                                long sentCountTotal = 0;
                                long deliverCountTotal = 0;
                                long invalidAddressTotal = 0;
                                long totalErrorTotal = 0;
                                long forwardedEmailTotal = 0;
                                long existingUnsubscribestotal = 0;
                                long existingUndeliverablesTotal = 0;

                                var sendJobSelection = sendJobs.Where(rec =>
                                    rec.ChannelExecutionID == channelExecution.ChannelExecutionID);
                                // The query is materialised once, so the job count and the loop
                                // use the same set.
                                var sendIDsToExamine = sendJobSelection as ExactTargetSendJob[] ?? sendJobSelection.ToArray();
                                var allSendIDsRetrieved = sendIDsToExamine.Length;

                                foreach (var sendJob in sendIDsToExamine)
                                {
                                    var sendID = sendJob.SendID;
                                    var dateSent = sendJob.DateSent;
                                    var isNotPreSend = !resultFound; // not set yet
                                    // True only when no "Sent" result exists yet and the job was
                                    // sent within the last 24 hours.
                                    var sendingNow = isNotPreSend && DateTime.Now.Subtract(dateSent).TotalDays <= 1;
                                    // A job is queried on a first run, when it was sent after the
                                    // start-of-run cutoff, when it is recent and unreported, or
                                    // when the execution has at most 10 jobs. For example, with 25
                                    // jobs and an existing Sent result, only jobs after the cutoff
                                    // are queried.
                                    if (forceRefreshStats || dateSent > importCutoffTime || sendingNow || allSendIDsRetrieved <= 10)
                                    {
                                        APIObject[] results;
                                        string requestID, status;
                                        try
                                        {
                                            // A failed retrieval is logged and that send is left
                                            // out of the totals; the other sends are still
                                            // processed.
                                            status = RetrieveSendMetrics(client, sendID.ToString(), out requestID, out results);
                                        }
                                        catch (Exception e)
                                        {
                                            LogErrorMessage(channel,
                                                string.Format(Globalization.Shared.ErrorRetrievingExactTargetSendMetricsSendID0ID1Error2, sendID, channelExecution.ChannelExecutionID.ToString(), e.Message));
                                            LoggerHelper.HandleException(e, "Business Error");
                                            continue; // Move on to the next job in the batch
                                        }
                                        // Only an OK status with at least one result counts, and
                                        // only the first result, cast to Send, is used.
                                        if (status?.Equals(OkStatus, System.StringComparison.InvariantCultureIgnoreCase) == true && results.Length > 0)
                                        {

                                            Send sendResult = (Send)results[0];
                                            if (sendResult != null)
                                            {
                                                // A send with no NumberSent, or zero sent, adds
                                                // nothing to any total, including errors and invalid
                                                // addresses. It also does not move lastImportDate.
                                                if ((sendResult.NumberSent.HasValue && sendResult.NumberSent.Value > 0))
                                                {
                                                    if (sendResult.NumberSent != null)
                                                        sentCountTotal += sendResult.NumberSent.Value;
                                                    if (sendResult.NumberDelivered != null)
                                                        deliverCountTotal += sendResult.NumberDelivered.Value;
                                                    invalidAddressTotal += sendResult.InvalidAddresses;
                                                    totalErrorTotal += sendResult.NumberErrored;
                                                    forwardedEmailTotal += sendResult.ForwardedEmails;
                                                    existingUndeliverablesTotal += sendResult.ExistingUndeliverables;
                                                    existingUnsubscribestotal += sendResult.ExistingUnsubscribes;

                                                    // pre-1-jan-2001 we don't want to retrieve information on
                                                    var threshold = new DateTime(2001, 1, 1);
                                                    // Send dates are raised to at least 2001-01-01
                                                    // before they are compared with lastImportDate.
                                                    if (dateSent < threshold)
                                                    {
                                                        dateSent = threshold;
                                                    }

                                                    // lastImportDate only moves forward, to the latest
                                                    // date among contributing sends. For example, a
                                                    // stored value T with sends at T-1 and T+2 becomes
                                                    // T+2.
                                                    if (!lastImportDate.HasValue)
                                                    {
                                                        lastImportDate = dateSent;
                                                    }
                                                    else if (lastImportDate < dateSent)
                                                    {
                                                        lastImportDate = dateSent;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                foreach (XElement emailElement in configData.Elements())
                                {
                                    // && binds tighter than ||, so an element is skipped if it has
                                    // no children, has no status, or has a status that is neither
                                    // Processing nor Finished.
                                    if (!emailElement.HasElements || emailElement.Attribute("status") == null
                                                                  || emailElement.Attribute("status").Value !=
                                                                  ChannelExecutionStatus.Processing.ToString()
                                                                  && emailElement.Attribute("status").Value !=
                                                                  ChannelExecutionStatus.Finished.ToString())
                                        continue;
                                    // The first child is taken as the batch element; it must carry
                                    // sendDate for cleanup to be considered.
                                    var batchElement = emailElement.Elements().First();
                                    if (batchElement.Attribute("sendDate") == null)
                                        continue;
                                    var sendDate = DateTime.Parse(
                                        batchElement.Attribute("sendDate").Value);
                                    // Defaults to 30 days; the override is used only when it is
                                    // greater than 30, so smaller values are ignored.
                                    var threshold = 30;
                                    if (channel.NoDaysFulfillmentActiveOverride != null)
                                    {
                                        if (channel.NoDaysFulfillmentActiveOverride > 30)
                                        {
                                            threshold = Convert.ToInt32(channel.NoDaysFulfillmentActiveOverride);
                                        }
                                    }
                                    // Cleanup runs only in a 3-day window after the threshold.
                                    // With the default, that is from day 30 up to, but not
                                    // including, day 33 after sendDate.
                                    if ((DateTime.Now.Subtract(sendDate)).TotalDays >= threshold
                                        && (DateTime.Now.Subtract(sendDate)).TotalDays < (threshold + 3))
                                    {
                                        try
                                        {
                                            // A cleanup failure is logged and the next batch is
                                            // still checked; the out value is discarded.
                                            CleanUpAssets(client, batchElement, out _);
                                        }
                                        catch (Exception e2)
                                        {
                                            LoggerHelper.HandleException(e2, "Business Error");
                                        }
                                    }
                                }

                                // forceSave is false when the execution has at most 10 jobs or
                                // this is a first run. For example, 25 jobs with a stored
                                // lastImport gives true.
                                var forceSave = !(allSendIDsRetrieved <= 10 || forceRefreshStats);

                                UpdateMetricResults(channel, dataContext,
                                    channelExecution, "Sent", sentCountTotal, forceSave, false);
                                UpdateMetricResults(channel, dataContext,
                                    channelExecution, "Delivered", deliverCountTotal, forceSave, false);
                                UpdateMetricResults(channel, dataContext,
                                    channelExecution, "Invalid Addresses", invalidAddressTotal, forceSave, false);
                                UpdateMetricResults(channel, dataContext,
                                    channelExecution, "Total Errors", totalErrorTotal, forceSave, false);
                                UpdateMetricResults(channel, dataContext,
                                    channelExecution, "SFMC Existing Unsubscribes", existingUnsubscribestotal, forceSave, false);
                                UpdateMetricResults(channel, dataContext,
                                    channelExecution, "SFMC Existing Undeliverables", existingUndeliverablesTotal, forceSave, false);
                                // The Forwarded metric is written only when
                                // DataManagementImportFileEnabled is set.
                                if (channel.DataManagementImportFileEnabled)
                                {
                                    UpdateMetricResults(channel, dataContext,
                                        channelExecution, "Forwarded", forwardedEmailTotal, forceSave, false);

                                }

                                if (sentCountTotal > 0)
                                {
                                    // If no Sent result was recorded, the metric total becomes the
                                    // starting sent count for the Delivered calculation below.
                                    if (sentCount == 0)
                                    {
                                        sentCount = sentCountTotal;
                                    }
                                    if (channelExecution.ExecutionStatus == (ChannelExecutionStatus.Completed).ToString())
                                    {
                                        channelExecution.ExecutionStatus = (ChannelExecutionStatus.ContactsSent).ToString();
                                    }
                                }

                                // lastImport is written after each execution, so elemConfig keeps
                                // the latest value even if a later execution fails.
                                if (lastImportDate.HasValue)
                                {
                                    if (elemConfig.Attribute("lastImport") == null)
                                    {
                                        elemConfig.SetAttributeValue("lastImport",
                                            lastImportDate.Value.ToString("o"));
                                    }
                                    else
                                    {
                                        elemConfig.Attribute("lastImport").Value = lastImportDate.Value.ToString("o");
                                    }
                                }
                                // Metric results and the updated state are saved for this
                                // execution before the state-count phase starts.
                                dataContext.SubmitChanges();
                            }
                        }
                        catch (Exception e1)
                        {
                            // After logging, control moves on to the state-count phase for the
                            // same execution.
                            LogErrorMessage(channel, Globalization.Shared.ErrorUpdatingExactTargetReportDataID + ": " + channelExecution.ChannelExecutionID + ".  " + Globalization.Shared.Error + ": " + e1.Message);
                            LoggerHelper.HandleException(e1, "Business Error");
                        }
                    }
                    try
                    {
                        // Column 0 holds the database state name and column 1 holds its count;
                        // rows with a null in either column are skipped.
                        DataTable groupByTable = groupByCounter.GetGroupByTable(dbObjects, channelExecution);

                        // Initialize states, set everything to 0 at the start:
                        Dictionary<string, long> results = new Dictionary<string, long>();

                        // Set the initial states
                        foreach (var state in channel.ChannelFulfillmentStates.GetAllStates())
                        {
                            var channelFulfillmentState = state;
                            // Targeted and exclude states are not given a starting zero; every
                            // other state starts at 0, so a state with no rows is written as 0.
                            if (channelFulfillmentState.Name == "Targeted" || ((channelFulfillmentState as ChannelFulfillmentState)?.IsExcludeState ?? false))
                                continue;
                            results[channelFulfillmentState.Name] = 0;
                        }

                        // Some tracking values
                        long calculatedSent = sentCount;
                        long opened = 0;
                        long clickThrough = 0;
                        // Go through result and apply to results dictionary
                        foreach (DataRow row in groupByTable.Rows)
                        {
                            if (row[0] != DBNull.Value && row[1] != DBNull.Value)
                            {
                                // A row whose database name maps to no channel state is ignored.
                                var channelFulfillmentState = channel.ChannelFulfillmentStates.GetStateOnDBName(row[0].ToString());
                                var resultValue = Convert.ToInt64(row[1]);
                                if (channelFulfillmentState != null)
                                {
                                    // Bounces reduce the calculated sent count
                                    if (channelFulfillmentState.Name == "Hard Bounce" || channelFulfillmentState.Name == "Soft Bounce" || channelFulfillmentState.Name == "Other Bounce")
                                    {
                                        // Each bounce count is subtracted only while it is smaller
                                        // than the running total. For example, 1000 sent with 20
                                        // hard and 5 soft bounces gives 975; a bounce count equal
                                        // to or above the remaining total is skipped.
                                        if (calculatedSent > resultValue)
                                        {
                                            calculatedSent = calculatedSent - resultValue;
                                        }
                                    }

                                    // Look for opened or click throughs
                                    if (channelFulfillmentState.Name == "Opened")
                                    {
                                        opened = resultValue;
                                    }
                                    else if (channelFulfillmentState.Name == "Click Through")
                                    {
                                        clickThrough = resultValue;
                                    }

                                    // A count from a row replaces the starting zero. A mapped
                                    // state that was not given a zero, such as Targeted, is added
                                    // here.
                                    results[channelFulfillmentState.Name] = resultValue;
                                }
                            }
                        }

                        // Now let's go through the results dictionary and write these back to the database
                        foreach (var kv in results)
                        {
                            // A positive Click Through count also writes the per-link breakdown;
                            // the breakdown total is raised to at least the state's count.
                            if (kv.Key == "Click Through" && kv.Value > 0)
                            {

                                long totalClickThrough;
                                var clickThroughs = channel.GetLinkClickBreakdown(dbObjects,
                                    channelExecution, out totalClickThrough, "ClickThrough");
                                if (totalClickThrough < kv.Value)
                                {
                                    totalClickThrough = kv.Value;
                                }
                                UpdateResults(channel, dataContext, channelExecution,
                                    Globalization.Shared.SpecificLinkClicks, totalClickThrough, false, false, clickThroughs);

                            }

                            // result value
                            UpdateResults(channel, dataContext, channelExecution,
                                kv.Key, kv.Value, false, false, null);
                        }

                        // Extras
                        // Not opened
                        var targetedResults = channelExecution.ChannelExecutionResults.Where(res => res.StateName == "Targeted").FirstOrDefault();
                        if (targetedResults != null)
                        {
                            var targetedValue = Convert.ToInt64(targetedResults.CurrentValue);
                            UpdateResults(channel, dataContext, channelExecution,
                                Globalization.Shared.NotOpened, targetedValue - opened, false, true, null);
                        }
                        // Opened not clicked through
                        if (opened >= clickThrough)
                        {
                            UpdateResults(channel, dataContext, channelExecution,
                                Globalization.Shared.OpenedNotClickedThrough, opened - clickThrough, false, true, null);
                        }
                        // Write back the Delivered... can only be calculated after we went through all the results
                        if (!(channelExecution.ExecutionStatus == (ChannelExecutionStatus.Completed).ToString()))
                        {
                            UpdateMetricResults(channel, dataContext,
                                channelExecution, Globalization.Shared.Delivered, calculatedSent,
                                false, true);
                        }
                    }
                    catch (Exception e2)
                    {
                        LogErrorMessage(channel, string.Format(Globalization.Shared.ErrorUpdatingExactTargetReportDatabaseDataID0Error1, channelExecution.ChannelExecutionID.ToString(), e2.Message));
                        LoggerHelper.HandleException(e2, "Business Error");
                    }
                    // Changes are saved after every execution, even when a phase above failed.
                    dataContext.SubmitChanges();
                } // End foreach channel execution
            }
            catch (Exception ex)
            {
                // Reached only when something outside the per-execution handlers fails, such as
                // building the client or parsing lastImport; the exception is logged and rethrown.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
