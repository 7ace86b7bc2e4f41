/*
 * Imports email engagement events for a set of channel executions from a remote SOAP retrieve
 * service and stores them as contact states. It first builds a list of send jobs that pairs send
 * IDs with channel executions. Completed executions get their email names from the data transfer
 * tracking table, and other executions get them from their XML details. For each of six event
 * types it pages through the retrieve results and keeps only events whose send ID matches a
 * collected job, adding them to one shared StateImportData. Unsubscribes and hard bounces are held
 * as pending suppressions and flushed into that data before the import. Per-type date watermarks
 * begin with values from SetRetreiveFilter, rise as newer events arrive, and are written back to
 * elemDetails attributes only when at least one event was added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using GlobalizationShared = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ExactTargetHelper
    {
        /// <summary>
        /// Returns nothing. Its effects are database rows written through StateImportData.Import
        /// and attribute changes on elemDetails, which the caller keeps for the next run.
        /// elemDetails is dereferenced directly, so it must not be null. Each event section catches
        /// its own exceptions, so a failure in one event type is logged and the later types still
        /// run with whatever was gathered up to that point.
        /// </summary>
        [Localizable(false)]
        public static void ImportEmailTrackingData(
            EmailDataTransfer.ChannelEmailDataTransfer channel,
            DatabaseAdapterObjects databaseObjects,
            string suppressionTable,
            List<ChannelExecution> activeFulfillmentActivities,
            XElement elemDetails,
            string opsConnection,
            StringBuilder syncLogBuilder
        )
        {
            // Anything not caught by an inner block is logged and rethrown. This covers client
            // creation, StateImportData construction, the pending-suppression flush and the final
            // import. When that happens, no watermark attribute is written.
            try
            {
                ExtensionHelper.AddSyncLog(syncLogBuilder, "Starting import email tracking data");

                var databaseAccess = databaseObjects.DatabaseAccess;
                var queryGenerator = databaseObjects.QueryGenerator;
                // One client instance serves every call below: GetSendID, TrackEmailSend, all
                // event retrieves, the LinkSend lookups and the additional-unsubscribe retrieval.
                var soapClient = GetExactTargetClient(channel);

                // Holds one entry per send ID returned for each execution and email name. The same
                // send ID can appear under more than one execution, and every event below is then
                // applied once for each matching entry.
                var sendIdList = new List<ExactTargetSendJob>();

                // Loop the results for fulfilled channel executions
                ExtensionHelper.AddSyncLog(syncLogBuilder, "Fetch send IDs");
                foreach (var execution in activeFulfillmentActivities)
                {
                    // Completed executions read their email names from the tracking table.
                    // Executions in any other status read them from the workflow XML stored in
                    // Details.
                    if (execution.ExecutionStatus == ChannelExecutionStatus.Completed.ToString())
                    {
                        // A failure for one execution is logged and the loop moves on to the next
                        // one. Send jobs already added for earlier executions stay in the list.
                        try
                        {
                            // Retrieve data from data transfer tracking table.
                            var dataTransferTrackingTable = GetDataTransferTrackingTable(databaseObjects);

                            // These three columns are wrapped so they can be used both as the
                            // selected attribute and as filter operands in the criteria built
                            // below.
                            var emailName = new AttributeColumn(dataTransferTrackingTable.GetColumn("EmailName"));
                            var channelExecutionIDColumn = new AttributeColumn(dataTransferTrackingTable.GetColumn("ChannelExecutionID"));
                            var dateSent = new AttributeColumn(dataTransferTrackingTable.GetColumn("DateSent"));

                            // The query selects only EmailName, at the EmailName resolution level
                            // of the tracking table.
                            var attributeGroup = new AttributeGroup(dataTransferTrackingTable.GetAsDefaultResolutionLevel("EmailName")) { emailName };
                            // The rule carries the criteria list, and the rule is then added as a
                            // filter on the sampler, so both criteria below apply to the generated
                            // queries.
                            var rule = new SelectionRule(string.Empty, attributeGroup.ResolutionLevel);
                            var criteriaList = new CriteriaList(string.Empty, dataTransferTrackingTable);
                            rule.AddCriteria(criteriaList);
                            // Keeps only tracking rows that belong to this execution, compared as
                            // an integer.
                            criteriaList.Add(new CriterionAttributeComparison(channelExecutionIDColumn, new AttributeConstant(execution.ChannelExecutionID, ColumnDataType.Integer)));
                            // Also keeps only rows sent on or after the local time thirty days
                            // before now. For example, a run at noon keeps rows sent at or after
                            // noon thirty days earlier and drops anything older, even for a
                            // completed execution.
                            criteriaList.Add(new CriterionAttributeComparison(dateSent, new AttributeConstant(DateTime.Now.AddDays(-30), ColumnDataType.DateTime), CriterionOperator.GreaterThanEqualTo));

                            // With no deduplication, each matching tracking row comes back. Two
                            // rows with the same email name lead to two GetSendID calls and two
                            // sets of jobs.
                            var dataSampler = new DataSamplerSelect(attributeGroup) { DeduplicationRule = eDeduplicationRule.NoDeduplication };
                            dataSampler.Filters.Add(rule);
                            // The generated queries run in one GetDatatable call, and the rows are
                            // read by column name below.
                            var queries = queryGenerator.GetDataSampleQueries(dataSampler);

                            // Execute and format the results
                            foreach (DataRow row in databaseAccess.GetDatatable(queries).Rows)
                            {
                                // Rows with a null or DBNull email name are skipped, so they add
                                // no jobs.
                                var emailNameValue = row["EmailName"];
                                if (emailNameValue != DBNull.Value && emailNameValue != null)
                                {
                                    // The final false argument is passed as is. One job is created
                                    // for each send ID the call yields, and each job carries this
                                    // execution's ID and results table name.
                                    foreach (var sendID in GetSendID(channel, soapClient, emailNameValue.ToString(), false))
                                    {
                                        sendIdList.Add(new ExactTargetSendJob
                                        {
                                            ChannelExecutionID = execution.ChannelExecutionID,
                                            ResultsTableName = execution.ResultsTableName,
                                            SendID = sendID,
                                            EmailName = emailNameValue.ToString()
                                        });
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                            continue;
                        }
                    }
                    else
                    {
                        // Get the email data from the workflow properties.
                        XElement xworkflowsettings = ContextHelper.ConvertStringtoXML(execution.Details);
                        // Details that do not convert to XML give null here, and the execution
                        // contributes no jobs.
                        if (xworkflowsettings != null)
                        {
                            // Only child elements that have children of their own are used. For
                            // each one, just the first grandchild's emailName attribute is read,
                            // and any later grandchildren are ignored.
                            foreach (var xchannel in xworkflowsettings.Elements())
                            {
                                if (xchannel.HasElements)
                                {
                                    XAttribute xemailName = xchannel.Elements().First().Attribute("emailName");
                                    // A missing attribute, an empty value or a whitespace-only
                                    // value is skipped.
                                    if (!String.IsNullOrWhiteSpace(xemailName?.Value))
                                    {
                                        foreach (var sendID in GetSendID(channel, soapClient, xemailName.Value, false))
                                        {
                                            sendIdList.Add(new ExactTargetSendJob
                                            {
                                                ChannelExecutionID = execution.ChannelExecutionID,
                                                ResultsTableName = execution.ResultsTableName,
                                                SendID = sendID,
                                                EmailName = xemailName.Value
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Runs once, after jobs from every execution are collected. It gets the whole
                // list, even when the list is empty.
                if (channel.TrackEmailSend) // Track the email send in the email tracking table
                {
                    ExtensionHelper.AddSyncLog(syncLogBuilder, "Track email send");
                    TrackEmailSend(channel, soapClient, databaseObjects, sendIdList);
                }

                // Now retreive the events and import

                var stateImportData = new StateImportData(databaseObjects, opsConnection, activeFulfillmentActivities, true, channel, channel.SubscriberKey != null ? channel.SubscriberKey.DatabaseColumnName : string.Empty, suppressionTable);

                // Unsubscribes and hard bounces are collected here rather than added straight to
                // stateImportData. They are handed to FlushPendingSuppressions just before the
                // import.
                var pendingSuppressionEvents = new List<PendingSuppressionEvent>();
                // addedEvents decides whether the import and the watermark writes happen at all.
                // addedUnsubs and addedBounces decide which entries go into the ignorable-states
                // map.
                bool addedEvents = false;
                bool addedBounces = false;
                bool addedUnsubs = false;

                // This list is passed to IsEventExists for each candidate event. A fresh list is
                // made before each event type, so whatever it records applies within one type
                // only.
                List<string> exportedSubscriberStates = new List<string>();

                // Open Events
                RetrieveRequest request = new RetrieveRequest();
                request.ObjectType = "OpenEvent";
                // Returns the starting watermark for opens under the key "lastSynchOE". The same
                // key is written back at the end with the newest open date seen.
                var lastSynchOE = SetRetreiveFilter(elemDetails, request, "lastSynchOE");
                // Only these fields are requested. SendID links an event to a job, SubscriberKey
                // names the contact, and EventDate feeds the watermark.
                request.Properties = new string[] { "SendID", "SubscriberKey", "EventDate" };
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Processing {request.ObjectType}");

                // Each section reuses this flag. The loop ends on an OK status, on any
                // unrecognised status, or through an exception.
                bool moredata = true;

                try
                {
                    while (moredata)
                    {
                        // The status string drives paging. newRequestId is needed only when more
                        // data remains.
                        string status = soapClient.Retrieve(request, out var newRequestId, out var results);

                        // Any status other than OK or MoreDataAvailable ends the loop without
                        // logging. Events from earlier pages stay added.
                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) || MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // OK marks the last page, but that page's results are still processed
                            // below before the loop exits.
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                moredata = false;
                            }

                            ExtensionHelper.AddSyncLog(syncLogBuilder, $"{results.Length} {request.ObjectType}");
                            // Items that are not OpenEvent become null through the cast and are
                            // skipped.
                            foreach (var contactEvent in results.Select(x => x as OpenEvent))
                            {
                                if (contactEvent != null)
                                {
                                    // Where yields an empty sequence rather than null. An open
                                    // whose send ID matches no job passes through the inner loop
                                    // without any effect.
                                    var sendJobList = sendIdList.Where(job => job.SendID == contactEvent.SendID);
                                    if (sendJobList != null)
                                    {
                                        foreach (var sendJob in sendJobList)
                                        {
                                            // The empty detail means at most one Opened state per
                                            // subscriber and execution within this section, no
                                            // matter how many opens arrive.
                                            if (!IsEventExists(exportedSubscriberStates, contactEvent.SubscriberKey, sendJob.ChannelExecutionID, ""))
                                            {
                                                stateImportData.Add(contactEvent.SubscriberKey, "Opened", sendJob.ChannelExecutionID, contactEvent.EventDate, "", false, string.Empty);
                                                // The watermark only moves forward. An older event
                                                // on a later page leaves it unchanged.
                                                if (contactEvent.EventDate > lastSynchOE)
                                                {
                                                    lastSynchOE = contactEvent.EventDate;
                                                }
                                                addedEvents = true;
                                            }
                                        }
                                    }
                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A continuation request carries only the request id, because the
                                // server keeps the original query. The next section starts from a
                                // new request object and sets its type and properties again.
                                request = new RetrieveRequest();
                                request.ContinueRequest = newRequestId;
                            }
                        }
                        else
                        {
                            // An unexpected status stops paging for this type only. The next
                            // section starts its own request.
                            moredata = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // After a failure, events already added stay in stateImportData, and
                    // lastSynchOE keeps any advance. It is still written at the end if another
                    // section adds events.
                    LogErrorMessage(channel, GlobalizationShared.ErrorGettingExactTargetOpenEvents);
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // Forward Events
                exportedSubscriberStates = new List<string>();
                // A fresh request is required because the previous one may hold only a
                // continuation ID from the open-event paging.
                request = new RetrieveRequest();
                // Here the filter is set before ObjectType, while the open section sets it after.
                // Each section still sets both before its first Retrieve.
                var lastSynchF = SetRetreiveFilter(elemDetails, request, "lastSynchF");
                request.ObjectType = "ForwardedEmailEvent";
                request.Properties = new string[] { "SendID", "SubscriberKey", "EventDate" };
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Processing {request.ObjectType}");

                moredata = true;

                try
                {
                    while (moredata)
                    {
                        string status = soapClient.Retrieve(request, out var newRequestId, out var results);

                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) || MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                moredata = false;
                            }

                            ExtensionHelper.AddSyncLog(syncLogBuilder, $"{results.Length} {request.ObjectType}");
                            foreach (var contactEvent in results.Select(x => x as ForwardedEmailEvent))
                            {
                                if (contactEvent != null)
                                {
                                    var sendJobList = sendIdList.Where(job => job.SendID == contactEvent.SendID);
                                    if (sendJobList != null)
                                    {
                                        foreach (var sendJob in sendJobList)
                                        {
                                            // Forwards are deduplicated the same way as opens: one
                                            // Forwarded state per subscriber and execution in this
                                            // section.
                                            if (!IsEventExists(exportedSubscriberStates, contactEvent.SubscriberKey, sendJob.ChannelExecutionID, ""))
                                            {
                                                // Stored under the state name "Forwarded" with no
                                                // detail text.
                                                stateImportData.Add(contactEvent.SubscriberKey, "Forwarded", sendJob.ChannelExecutionID, contactEvent.EventDate, "", false, string.Empty);
                                                if (contactEvent.EventDate > lastSynchF)
                                                {
                                                    // This rises only for forwards that matched a job
                                                    // and were not skipped as duplicates.
                                                    lastSynchF = contactEvent.EventDate;
                                                }
                                                addedEvents = true;
                                            }
                                        }
                                    }
                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                request = new RetrieveRequest();
                                request.ContinueRequest = newRequestId;
                            }
                        }
                        else
                        {
                            moredata = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs with a forward-specific message. Processing continues with the opt-in
                    // section.
                    LogErrorMessage(channel, GlobalizationShared.ErrorGettingExactTargetForwardEvents);
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // Forward Events opt in
                exportedSubscriberStates = new List<string>();
                request = new RetrieveRequest();
                // The watermark for forward opt-ins is kept under its own key, "lastSynchFOI",
                // separate from plain forwards.
                var lastSynchFOI = SetRetreiveFilter(elemDetails, request, "lastSynchFOI");
                request.ObjectType = "ForwardedEmailOptInEvent";
                request.Properties = new string[] { "SendID", "SubscriberKey", "EventDate" };
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Processing {request.ObjectType}");

                moredata = true;

                try
                {
                    while (moredata)
                    {
                        string status = soapClient.Retrieve(request, out var newRequestId, out var results);

                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) || MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                moredata = false;
                            }

                            ExtensionHelper.AddSyncLog(syncLogBuilder, $"{results.Length} {request.ObjectType}");
                            foreach (var contactEvent in results.Select(x => x as ForwardedEmailOptInEvent))
                            {
                                if (contactEvent != null)
                                {
                                    var sendJobList = sendIdList.Where(job => job.SendID == contactEvent.SendID);
                                    if (sendJobList != null)
                                    {
                                        foreach (var sendJob in sendJobList)
                                        {
                                            // Deduplication uses a list that was reset just above,
                                            // so a subscriber can get both Forwarded and
                                            // ForwardedOptIn for the same execution.
                                            if (!IsEventExists(exportedSubscriberStates, contactEvent.SubscriberKey, sendJob.ChannelExecutionID, ""))
                                            {
                                                // Stored under the state name "ForwardedOptIn".
                                                stateImportData.Add(contactEvent.SubscriberKey, "ForwardedOptIn", sendJob.ChannelExecutionID, contactEvent.EventDate, "", false, string.Empty);
                                                if (contactEvent.EventDate > lastSynchFOI)
                                                {
                                                    lastSynchFOI = contactEvent.EventDate;
                                                }
                                                addedEvents = true;
                                            }
                                        }
                                    }
                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                request = new RetrieveRequest();
                                request.ContinueRequest = newRequestId;
                            }
                        }
                        else
                        {
                            moredata = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs with the opt-in message and moves on to clicks.
                    LogErrorMessage(channel, GlobalizationShared.ErrorGettingExactTargetForwardOptInEvents);
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // Clicks Events
                exportedSubscriberStates = new List<string>();

                request = new RetrieveRequest();
                // The click watermark starts from the "lastSynchCE" value and is written back
                // under that key.
                var lastSynchCE = SetRetreiveFilter(elemDetails, request, "lastSynchCE");
                request.ObjectType = "ClickEvent";
                // URL and URLID are also fetched. URLID is matched against LinkSend IDs to find
                // the link alias, and URL is the fallback detail text.
                request.Properties = new string[] { "SendID", "SubscriberKey", "URL", "URLID", "EventDate" };
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Processing {request.ObjectType}");

                moredata = true;

                try
                {
                    while (moredata)
                    {
                        string status = soapClient.Retrieve(request, out var newRequestId, out var results);

                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) || MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                moredata = false;
                            }

                            // Unlike the other sections, an empty page is skipped here, so no "0
                            // ClickEvent" line is logged for it.
                            if (results.Length > 0)
                            {
                                // This cache maps a send ID to its LinkSend records. It is rebuilt
                                // for every page, so a send ID seen on several pages is looked up
                                // once per page.
                                var dictSendLinks = new Dictionary<int, List<LinkSend>>();

                                ExtensionHelper.AddSyncLog(syncLogBuilder, $"{results.Length} {request.ObjectType}");
                                foreach (var contactEvent in results.Select(x => x as ClickEvent))
                                {
                                    if (contactEvent != null)
                                    {
                                        var sendJobList = sendIdList.Where(job => job.SendID == contactEvent.SendID);
                                        if (sendJobList != null)
                                        {
                                            foreach (var sendJob in sendJobList)
                                            {
                                                // The lookup runs only when the send ID is not
                                                // cached yet. A failed or empty lookup caches
                                                // nothing, so the next click with that send ID tries
                                                // again.
                                                if (!dictSendLinks.ContainsKey(contactEvent.SendID))
                                                {
                                                    try
                                                    {
                                                        // Asks for the LinkSend records of this single send,
                                                        // including the nested link ID, alias and URL.
                                                        var request2 = new RetrieveRequest
                                                        {
                                                            ObjectType = "LinkSend",
                                                            Properties = new[] { "ID", "Link.ID", "Link.Alias", "SendID", "Link.URL" },
                                                            Filter = new SimpleFilterPart
                                                            {
                                                                Property = "SendID",
                                                                SimpleOperator = SimpleOperators.equals,
                                                                Value = new[] { contactEvent.SendID.ToString() }
                                                            }
                                                        };

                                                        // Only a status of exactly OK caches results. A
                                                        // MoreDataAvailable reply is treated as a miss, and
                                                        // no continuation is requested for it.
                                                        var linkStatus = soapClient.Retrieve(request2, out _, out var results2);

                                                        if (OkStatus.Equals(linkStatus, StringComparison.InvariantCultureIgnoreCase) && results2.Length > 0)
                                                        {
                                                            var lstLinkSend = new List<LinkSend>();
                                                            foreach (var linkSend in results2)
                                                            {
                                                                // The direct cast throws if any item is not a
                                                                // LinkSend. The catch below then traces the error,
                                                                // and nothing is cached for this send ID.
                                                                lstLinkSend.Add((LinkSend)linkSend);
                                                            }

                                                            dictSendLinks.Add(contactEvent.SendID, lstLinkSend);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Lookup failures go only to Trace. The click is
                                                        // still recorded below through the URL branch.
                                                        Trace.TraceError(typeof(ExactTargetHelper).FullName + Environment.NewLine + ex);
                                                    }
                                                }

                                                string pelneRexSocialForwardAliasValue = null;
                                                if (dictSendLinks.ContainsKey(contactEvent.SendID))
                                                {
                                                    // Finds the LinkSend whose ID equals the click's
                                                    // URLID and takes its Link. If none matches,
                                                    // linkObject is null and the alias test fails.
                                                    var linkObject = dictSendLinks[contactEvent.SendID].Where(l => l.ID == contactEvent.URLID).Select(l => l.Link).FirstOrDefault();
                                                    // A click whose link alias starts with "NORTALIA Social
                                                    // Forward" is recorded as a social forward, and the
                                                    // text after the first '-' becomes the detail.
                                                    // Example: alias "NORTALIA Social Forward-X" gives "X",
                                                    // and "NORTALIA Social Forward-X-Y" also gives "X". An
                                                    // alias with no '-' falls back to URL handling.
                                                    if (linkObject?.Alias?.StartsWith("NORTALIA Social Forward", StringComparison.InvariantCultureIgnoreCase) == true)
                                                    {
                                                        var splashStrings = linkObject.Alias.Split('-');
                                                        if (splashStrings.Length > 1)
                                                        {
                                                            pelneRexSocialForwardAliasValue = splashStrings[1];
                                                        }
                                                    }
                                                }

                                                if (string.IsNullOrEmpty(pelneRexSocialForwardAliasValue))
                                                {
                                                    var firstURL = contactEvent.URL;
                                                    var questionMarkIndex = firstURL.IndexOf('?');
                                                    if (questionMarkIndex > 0)
                                                    {
                                                        firstURL = firstURL.Substring(0, questionMarkIndex);
                                                    }
                                                    firstURL = firstURL.TrimEnd('/');
                                                    var firstURLTrimmed = firstURL.Substring(0, Math.Min(255, firstURL.Length));

                                                    // Deduplicates on subscriber, execution and the
                                                    // trimmed URL. A repeat click skips the watermark
                                                    // update and the addedEvents flag for this job only.
                                                    if (IsEventExists(exportedSubscriberStates, contactEvent.SubscriberKey, sendJob.ChannelExecutionID, "click_" + firstURLTrimmed))
                                                    {
                                                        continue;
                                                    }

                                                    // The trimmed URL becomes the detail text of the
                                                    // ClickThrough state.
                                                    stateImportData.Add(contactEvent.SubscriberKey, "ClickThrough", sendJob.ChannelExecutionID, contactEvent.EventDate, firstURLTrimmed, false, string.Empty);
                                                }
                                                else
                                                {
                                                    // Social forwards are deduplicated per alias suffix,
                                                    // so two different suffixes from one subscriber give
                                                    // two states.
                                                    if (IsEventExists(exportedSubscriberStates, contactEvent.SubscriberKey, sendJob.ChannelExecutionID, "forward_" + pelneRexSocialForwardAliasValue))
                                                    {
                                                        continue;
                                                    }

                                                    // The text taken from the alias is stored as the
                                                    // detail of the ForwardToSocial state.
                                                    stateImportData.Add(contactEvent.SubscriberKey, "ForwardToSocial", sendJob.ChannelExecutionID, contactEvent.EventDate, pelneRexSocialForwardAliasValue, false, string.Empty);
                                                }

                                                // Raised for both ClickThrough and ForwardToSocial
                                                // events, because both share the click watermark.
                                                if (contactEvent.EventDate > lastSynchCE)
                                                {
                                                    lastSynchCE = contactEvent.EventDate;
                                                }

                                                addedEvents = true;
                                            }
                                        }
                                    }
                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                request = new RetrieveRequest();
                                request.ContinueRequest = newRequestId;
                            }
                        }
                        else
                        {
                            moredata = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs with the click-specific message. Unsubscribes are processed next.
                    LogErrorMessage(channel, GlobalizationShared.ErrorGettingSalesforceMarketingCloudClickEvents);
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // Unsubscribes
                exportedSubscriberStates = new List<string>();
                // The subscriber key of the newest unsubscribe from the last run, read from the
                // "lUA" attribute. It stays empty when the attribute is missing.
                string lastUnsubSubscriberKey = string.Empty;
                request = new RetrieveRequest();
                // The unsubscribe watermark is also what this run compares to when it re-sends
                // "lUA" and decides whether an event is a repeat.
                var lastSynchUSE = SetRetreiveFilter(elemDetails, request, "lastSynchUSE");
                request.ObjectType = "UnsubEvent";
                request.Properties = new string[] { "SendID", "SubscriberKey", "EventDate" };

                if (elemDetails.Attribute("lUA") != null)
                {
                    lastUnsubSubscriberKey = elemDetails.Attribute("lUA").Value;
                }

                // A frozen copy of the starting watermark. lastSynchUSE changes during the loop,
                // but the repeat check must compare against the value from the start of the run.
                var previousUnsubDate = lastSynchUSE;

                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Processing {request.ObjectType}");

                moredata = true;

                try
                {
                    while (moredata)
                    {
                        string status = soapClient.Retrieve(request, out var newRequestId, out var results);

                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) || MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                moredata = false;
                            }

                            ExtensionHelper.AddSyncLog(syncLogBuilder, $"{results.Length} {request.ObjectType}");
                            // An unsubscribe is skipped only if its subscriber key equals the
                            // stored "lUA" key and its date equals exactly the watermark stored at
                            // the start of the run.
                            foreach (var contactEvent in results.Select(x => x as UnsubEvent))
                            {
                                // Exclude last unsub event subscribers from previous import as Exact Target API return unsub datatime as date only & no time part
                                if (contactEvent != null && !(contactEvent.SubscriberKey == lastUnsubSubscriberKey && contactEvent.EventDate == previousUnsubDate))
                                {
                                    var sendJobList = sendIdList.Where(job => job.SendID == contactEvent.SendID);
                                    if (sendJobList != null)
                                    {
                                        foreach (var sendJob in sendJobList)
                                        {
                                            // The null-conditional falls back to execution ID 0
                                            // for a null job, both in the duplicate check and in
                                            // the pending event.
                                            if (!IsEventExists(exportedSubscriberStates, contactEvent.SubscriberKey, sendJob?.ChannelExecutionID ?? 0, ""))
                                            {
                                                // As flushing pending sentevents would cause duplicate records of unsubs, Added the unsub events to PendingSuppressionEvents
                                                // to prevent unsubs to duplicate after flushing pending sent events table
                                                pendingSuppressionEvents.Add(new PendingSuppressionEvent
                                                {
                                                    SubscriberKey = contactEvent.SubscriberKey,
                                                    StateName = "Unsubscribed",
                                                    ChannelExecutionID = sendJob?.ChannelExecutionID ?? 0,
                                                    EventDate = contactEvent.EventDate,
                                                    SuppressionMethod = "User Request"
                                                });
                                                if (contactEvent.EventDate > lastSynchUSE)
                                                {
                                                    // Since Exact Target API is flaky with pagination of data, we store the current date to retrive events based on date.
                                                    lastSynchUSE = contactEvent.EventDate;
                                                    // "lUA" is written at once, while "lastSynchUSE" is
                                                    // written only at the end. Example: events (A, D1)
                                                    // then (B, D2) with D2 later than D1 leave the
                                                    // watermark at D2 and "lUA" at B. On the next run,
                                                    // (B, D2) is skipped while (C, D2) is kept.
                                                    elemDetails.SetAttributeValue("lUA", contactEvent.SubscriberKey);
                                                }
                                                // to catch any pagination issue, if date is same && lUA is not found ensure SubscriberKey is populated
                                                else if (string.IsNullOrEmpty(lastUnsubSubscriberKey) && contactEvent.EventDate == lastSynchUSE)
                                                {
                                                    // When no key was stored and this event ties the
                                                    // current watermark, its key is recorded. A later
                                                    // tie from another subscriber can overwrite it.
                                                    elemDetails.SetAttributeValue("lUA", contactEvent.SubscriberKey);
                                                }
                                                // addedUnsubs later puts "Unsubscribed" with "User
                                                // Request" into the ignorable states passed to
                                                // Import.
                                                addedUnsubs = true;
                                                addedEvents = true;
                                            }
                                        }
                                    }
                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                request = new RetrieveRequest();
                                request.ContinueRequest = newRequestId;
                            }
                        }
                        else
                        {
                            moredata = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure here can leave "lUA" already changed on elemDetails, even though
                    // lastSynchUSE is saved only if the import step is reached.
                    LogErrorMessage(channel, GlobalizationShared.ErrorGettingExactTargetUnsubscribeEvents);
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // Bounces
                exportedSubscriberStates = new List<string>();
                request = new RetrieveRequest();
                // The bounce watermark is kept under "lastSynchBE".
                var lastSynchBE = SetRetreiveFilter(elemDetails, request, "lastSynchBE");
                request.ObjectType = "BounceEvent";
                // BounceCategory is requested because the state name is derived from it below.
                request.Properties = new string[] { "SendID", "SubscriberKey", "BounceCategory", "EventDate" };
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Processing {request.ObjectType}");

                moredata = true;

                try
                {
                    while (moredata)
                    {
                        string status = soapClient.Retrieve(request, out var newRequestId, out var results);

                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) || MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                moredata = false;
                            }

                            ExtensionHelper.AddSyncLog(syncLogBuilder, $"{results.Length} {request.ObjectType}");
                            foreach (var contactEvent in results.Select(x => x as BounceEvent))
                            {
                                if (contactEvent != null)
                                {
                                    var sendJobList = sendIdList.Where(job => job.SendID == contactEvent.SendID);
                                    if (sendJobList != null)
                                    {
                                        foreach (var sendJob in sendJobList)
                                        {
                                            string stateName;
                                            // The prefix test ignores case. A category beginning
                                            // "Hard Bounce" gives HardBounced, one beginning "Soft
                                            // Bounce" gives SoftBounced, and anything else gives
                                            // OtherBounces. A null category throws and ends the
                                            // bounce section.
                                            if (contactEvent.BounceCategory.StartsWith("hard bounce", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                stateName = "HardBounced";
                                            }
                                            else if (contactEvent.BounceCategory.StartsWith("soft bounce", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                stateName = "SoftBounced";
                                            }
                                            else
                                            {
                                                stateName = "OtherBounces";
                                            }

                                            // Deduplication includes the derived state name, so
                                            // one subscriber and execution can hold both a soft
                                            // and a hard bounce.
                                            if (!IsEventExists(exportedSubscriberStates, contactEvent.SubscriberKey, sendJob.ChannelExecutionID, stateName))
                                            {
                                                // Only hard bounces become pending suppressions,
                                                // with the method "Hard Bounce". Soft and other
                                                // bounces go straight into the state data.
                                                if ("HardBounced".Equals(stateName, StringComparison.Ordinal))
                                                {
                                                    pendingSuppressionEvents.Add(new PendingSuppressionEvent
                                                    {
                                                        SubscriberKey = contactEvent.SubscriberKey,
                                                        StateName = stateName,
                                                        ChannelExecutionID = sendJob.ChannelExecutionID,
                                                        EventDate = contactEvent.EventDate,
                                                        SuppressionMethod = "Hard Bounce"
                                                    });
                                                }
                                                else
                                                {
                                                    stateImportData.Add(contactEvent.SubscriberKey, stateName, sendJob.ChannelExecutionID, contactEvent.EventDate, "", false, string.Empty);
                                                }

                                                if (contactEvent.EventDate > lastSynchBE)
                                                {
                                                    lastSynchBE = contactEvent.EventDate;
                                                }
                                                // This flag is set for any bounce category, not only
                                                // hard ones, so "HardBounced" enters the ignorable
                                                // states even when only soft bounces arrived.
                                                addedBounces = true;
                                                addedEvents = true;
                                            }
                                        }
                                    }
                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                request = new RetrieveRequest();
                                request.ContinueRequest = newRequestId;
                            }
                        }
                        else
                        {
                            moredata = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs with the bounce message. The additional-unsubscribe step still runs.
                    LogErrorMessage(channel, GlobalizationShared.ErrorGettingSalesforceMarketingCloudBounceEvents);
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // Import additional unsubscribes
                try
                {
                    // This line is logged even when the channel option below is off.
                    ExtensionHelper.AddSyncLog(syncLogBuilder, "Importing additional unsubscribes");

                    if (channel.ImportAdditionalUnsubscribes)
                    {
                        // The literal 1, the retry period and the label are passed through as they
                        // stand. The method builds its own state data from the same client and
                        // connections.
                        var unsubscribeStateData = RetrieveAdditionalUnsubscribes(soapClient, 1, channel.APICallRetryPeriod, "Retrieve additional unsubscribes", databaseObjects, opsConnection, channel);

                        // A null result means nothing is merged. Any non-null result sets both
                        // flags, even if it holds no rows.
                        if (unsubscribeStateData != null)
                        {
                            addedEvents = true;
                            addedUnsubs = true;
                            // Merged into the shared state data, so these unsubscribes are
                            // imported in the same Import call as the tracked events.
                            stateImportData.Merge(unsubscribeStateData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogErrorMessage(channel, GlobalizationShared.ErrorGettingExactTargetAdditionalUnsubscribes);
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // Flush pending suppressions
                FlushPendingSuppressions(channel, soapClient, stateImportData, pendingSuppressionEvents);

                // Import the events
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Import events to state table");

                // If nothing was added, there is no import and no watermark write, so the next run
                // filters from the same starting values.
                if (addedEvents)
                {
                    // Maps state names to suppression methods for Import. An entry is added only
                    // for a type that produced rows in this run.
                    var ignorableStates = new Dictionary<string, string>();
                    if (addedUnsubs)
                    {
                        ignorableStates.Add("Unsubscribed", "User Request");
                    }
                    if (addedBounces)
                    {
                        ignorableStates.Add("HardBounced", "Hard Bounce");
                    }

                    // The false argument and "EmailAddress" are passed through to Import as they
                    // stand.
                    stateImportData.Import(ignorableStates, false, "EmailAddress");

                    // Each watermark is written in the round-trip "o" format. Both branches store
                    // the same text, and a type with no new events gets back its starting value.
                    if (elemDetails.Attribute("lastSynchOE") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchOE", lastSynchOE.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchOE").Value = lastSynchOE.ToString("o");
                    }

                    // Clicks and social forwards share this one watermark.
                    if (elemDetails.Attribute("lastSynchCE") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchCE", lastSynchCE.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchCE").Value = lastSynchCE.ToString("o");
                    }

                    // The date is saved here, while its companion "lUA" key was already set during
                    // the unsubscribe loop.
                    if (elemDetails.Attribute("lastSynchUSE") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchUSE", lastSynchUSE.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchUSE").Value = lastSynchUSE.ToString("o");
                    }

                    if (elemDetails.Attribute("lastSynchBE") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchBE", lastSynchBE.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchBE").Value = lastSynchBE.ToString("o");
                    }

                    // Forwards and forward opt-ins get separate attributes because their sections
                    // keep separate watermarks.
                    if (elemDetails.Attribute("lastSynchF") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchF", lastSynchF.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchF").Value = lastSynchF.ToString("o");
                    }

                    if (elemDetails.Attribute("lastSynchFOI") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchFOI", lastSynchFOI.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchFOI").Value = lastSynchFOI.ToString("o");
                    }
                    // Logged only when events were imported. A run with nothing added ends with no
                    // completion line.
                    ExtensionHelper.AddSyncLog(syncLogBuilder, "Import email tracking data completed");
                }
            }
            catch (Exception ex)
            {
                // Rethrown after logging, so the caller sees the failure. Attribute changes made
                // before the exception, such as "lUA", stay on elemDetails.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
