/*
 * Pulls email tracking events from the ExactTarget (Salesforce Marketing Cloud) SOAP client and
 * turns them into contact state records for the jobs of this run. Opens, forwards, forward
 * opt-ins, clicks, unsubscribes and bounces are fetched in that order, one paged Retrieve loop per
 * type, each starting from a watermark date kept as an attribute on elemDetails. Each type has its
 * own try/catch, so a failure in one type is logged and the next type still runs. Unsubscribes and
 * hard bounces are queued separately and handed to FlushPendingSuppressions before the import. The
 * collected data is imported and every watermark written back only when at least one event was
 * used.
 */
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ExactTargetHelper
    {
        /// <summary>
        /// Entry point for one channel. The jobs list maps each SendID to the ChannelExecutionID
        /// that states are recorded against. elemDetails is read for the starting watermarks and is
        /// updated in place with the new ones. The Localizable(false) attribute marks the string
        /// literals in the method as not meant for translation.
        /// </summary>
        [Localizable(false)]
        public static void ImportEmailTrackingData(
            ChannelExactTargetEmail channel,
            DatabaseAdapterObjects databaseObjects,
            string suppressionTable,
            List<ChannelExecution> activeFulfillmentActivities,
            XElement elemDetails,
            string opsConnection,
            List<ExactTargetSendJob> jobs)
        {
            // This outer try only wraps steps outside the per-type handlers, such as client
            // creation, the flush, the import and the watermark writes; errors there are logged
            // and rethrown.
            try
            {
                // One client instance is shared by every Retrieve call below, including the
                // per-send LinkSend lookups.
                var client = GetExactTargetClient(channel);
                // Every event that is kept ends up in this collector, either directly through Add
                // or later through Merge and FlushPendingSuppressions. When the channel has no
                // SubscriberKey mapping, an empty column name is passed instead of null.
                var stateImportData = new StateImportData(
                    databaseObjects,
                    opsConnection,
                    activeFulfillmentActivities,
                    true,
                    channel,
                    channel.SubscriberKey != null ? channel.SubscriberKey.DatabaseColumnName : "",
                    suppressionTable,
                    false);

                // Unsubscribe and hard-bounce events are held here rather than added straight to
                // stateImportData, and are passed as one batch to FlushPendingSuppressions near
                // the end.
                var pendingSuppressionEvents = new List<PendingSuppressionEvent>();

                // These flags decide after all fetches whether anything is imported or saved, and
                // which computed attributes go with the import.
                bool anyDataprocessed = false;
                bool unsubscribedDataProcessed = false;
                bool hardBouncedDataProcessed = false;
                // status, results and r are reused by every Retrieve loop; r receives the
                // continuation token for the next page.
                string status = "";

                // Open events are requested with only the three fields the loop reads.
                RetrieveRequest req = new RetrieveRequest { ObjectType = "OpenEvent" };
                // SetRetreiveFilter sets the request filter from the named elemDetails attribute
                // and returns the starting date. That date is then raised to the newest event seen
                // and written back under the same attribute name.
                var lastSynchOE = SetRetreiveFilter(elemDetails, req, "lastSynchOE");
                req.Properties = new string[3] { "SendID", "SubscriberKey", "EventDate" };
                var openEventCondition = true;
                APIObject[] results = null;
                string r = String.Empty;

                try
                {
                    // Paging loop: an OK status means this is the last page, MoreDataAvailable
                    // means another page follows, and any other status ends the loop without
                    // reading the results.
                    while (openEventCondition)
                    {
                        status = client.Retrieve(req, out r, out results);

                        // Names are compared case-insensitively, so "ok" and "OK" are treated the
                        // same.
                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) ||
                            MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The flag is cleared before the results are read, so the final
                                // page is still processed in the same pass.
                                openEventCondition = false;
                            }

                            // Every page is scanned against the jobs list, so events for sends
                            // outside this run are dropped.
                            foreach (APIObject res in results)
                            {
                                // The first job whose SendID matches is used. If none matches, the
                                // event is skipped: it records no state and does not move the
                                // watermark.
                                var job = jobs.Where(job => job.SendID == ((OpenEvent)res).SendID).FirstOrDefault();

                                if (job != null)
                                {
                                    var contactEvent = res as OpenEvent;
                                    if (contactEvent != null)
                                    {
                                        // Opens carry no URL, so the URL argument is empty.
                                        stateImportData.Add(contactEvent.SubscriberKey, "Opened", job.ChannelExecutionID, contactEvent.EventDate, "", false, "", null);

                                        // The watermark only moves forward. For example, with a
                                        // start of 10:00 and events at 10:05 and 10:02 it ends at
                                        // 10:05.
                                        if (contactEvent.EventDate > lastSynchOE)
                                        {
                                            lastSynchOE = contactEvent.EventDate;
                                        }
                                    }

                                    // This is set for any event matched to a job, even if it is
                                    // not an OpenEvent.
                                    anyDataprocessed = true;
                                }
                            }
                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The next page is fetched with a request that carries only the
                                // continuation token from the previous call.
                                req = new RetrieveRequest { ContinueRequest = r };
                            }

                        }
                        else
                        {
                            // A status other than OK or MoreDataAvailable ends the loop. No error
                            // is logged here, and events from earlier pages are kept.
                            openEventCondition = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure partway through is logged and the method goes on to forwarded
                    // events. Pages already read stay in stateImportData, and lastSynchOE keeps
                    // the progress made so far.
                    LogErrorMessage(channel, Plugins.Globalization.Shared.ErrorGettingSalesforceMarketingCloudOpenEvents);
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }

                //Start-Fetching Forwarded email Events
                req = new RetrieveRequest();
                // Forwarded-email events have their own watermark attribute, separate from the
                // other event types.
                var lastSynchF = SetRetreiveFilter(elemDetails, req, "lastSynchF");
                req.ObjectType = "ForwardedEmailEvent";
                req.Properties = new string[3] { "SendID", "SubscriberKey", "EventDate" };
                // This loop follows the same paging and job-matching pattern as the open events.
                var forwardedEventCondition = true;

                try
                {
                    while (forwardedEventCondition)
                    {
                        status = client.Retrieve(req, out r, out results);

                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) ||
                            MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                forwardedEventCondition = false;
                            }

                            foreach (APIObject res in results)
                            {
                                // Each event type starts from a new request object, whose
                                // ObjectType and Properties are set before its first fetch.
                                var job = jobs.Where(job => job.SendID == ((ForwardedEmailEvent)res).SendID).FirstOrDefault();

                                if (job != null)
                                {
                                    var contactEvent = res as ForwardedEmailEvent;
                                    // A forward is recorded with the state name "Forwarded" and no
                                    // URL.
                                    stateImportData.Add(contactEvent.SubscriberKey, "Forwarded", job.ChannelExecutionID, contactEvent.EventDate, "", false, "", null);

                                    if (contactEvent.EventDate > lastSynchF)
                                    {
                                        lastSynchF = contactEvent.EventDate;
                                    }

                                    // Only events whose SendID matches a job reach this line and
                                    // count as processed data.
                                    anyDataprocessed = true;

                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Same continuation as the open-event loop.
                                req = new RetrieveRequest { ContinueRequest = r };
                            }

                        }
                        else
                        {
                            forwardedEventCondition = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure here does not stop the opt-in, click, unsubscribe or bounce
                    // fetches that follow.
                    LogErrorMessage(channel, Plugins.Globalization.Shared.ErrorGettingExactTargetForwardEvents);
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }

                //End-Fetching Forwarded email Events
                //Start-Fetching Forward Opt In events
                req = new RetrieveRequest();
                // Forward opt-ins keep their own watermark under lastSynchFOI.
                var lastSynchFOI = SetRetreiveFilter(elemDetails, req, "lastSynchFOI");
                req.ObjectType = "ForwardedEmailOptInEvent";
                req.Properties = new string[3] { "SendID", "SubscriberKey", "EventDate" };

                var forwardedOptinCondition = true;

                try
                {
                    while (forwardedOptinCondition)
                    {
                        status = client.Retrieve(req, out r, out results);

                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) ||
                            MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                forwardedOptinCondition = false;
                            }

                            foreach (APIObject res in results)
                            {
                                var job = jobs.Where(job => job.SendID == ((ForwardedEmailOptInEvent)res).SendID).FirstOrDefault();

                                if (job != null)
                                {
                                    var contactEvent = res as ForwardedEmailOptInEvent;
                                    // Opt-ins are stored under the state name "ForwardedOptIn".
                                    stateImportData.Add(contactEvent.SubscriberKey, "ForwardedOptIn", job.ChannelExecutionID, contactEvent.EventDate, "", false, "", null);

                                    if (contactEvent.EventDate > lastSynchFOI)
                                    {
                                        lastSynchFOI = contactEvent.EventDate;
                                    }


                                    anyDataprocessed = true;

                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                req = new RetrieveRequest { ContinueRequest = r };
                            }

                        }
                        else
                        {
                            forwardedOptinCondition = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged under the opt-in message and processing continues with
                    // click events.
                    LogErrorMessage(channel, Plugins.Globalization.Shared.ErrorGettingSalesforceMarketingCloudForwardOptInEvents);
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }

                //End-Fetching Forward Opt In events

                //Start-Fetching Click events
                req = new RetrieveRequest();
                // Click events also fetch URL and URLID, which are used below to choose between a
                // click-through and a social forward.
                var lastSynchCE = SetRetreiveFilter(elemDetails, req, "lastSynchCE");
                req.ObjectType = "ClickEvent";
                req.Properties = new string[5] { "SendID", "SubscriberKey", "URL", "URLID", "EventDate" };
                var clickEventCondition = true;
                try
                {
                    while (clickEventCondition)
                    {
                        status = client.Retrieve(req, out r, out results);
                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) ||
                            MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                clickEventCondition = false;
                            }

                            // An empty page skips the LinkSend work but still goes through the
                            // continuation check below.
                            if (results.Length != 0)
                            {
                                // The LinkSend cache is created anew for each page of clicks, so
                                // the same SendID may be looked up once per page.
                                var linkSendsDict = new Dictionary<int, List<LinkSend>>();
                                foreach (APIObject res in results)
                                {
                                    var job = jobs.Where(job => job.SendID == ((ClickEvent)res).SendID).FirstOrDefault();

                                    if (job != null)
                                    {
                                        var contactEvent = res as ClickEvent;

                                        // The LinkSend list for a send is fetched only on the
                                        // first click of that send within the page.
                                        if (!linkSendsDict.ContainsKey(contactEvent.SendID))
                                        {
                                            try
                                            {
                                                // Retrieve LinkSend information
                                                RetrieveRequest linkSendRequest = new RetrieveRequest();
                                                linkSendRequest.ObjectType = "LinkSend";
                                                linkSendRequest.Properties = new string[5] { "ID", "Link.ID", "Link.Alias", "SendID", "Link.URL" };
                                                SimpleFilterPart linkSendFilter = new SimpleFilterPart();
                                                linkSendFilter.Property = "SendID";
                                                linkSendFilter.SimpleOperator = SimpleOperators.equals;
                                                linkSendFilter.Value = new string[] { contactEvent.SendID.ToString() };

                                                linkSendRequest.Filter = linkSendFilter;
                                                // The LinkSend lookup is a single unpaged Retrieve
                                                // filtered to one SendID; its continuation token is
                                                // discarded.
                                                var linkSendStatus = client.Retrieve(linkSendRequest, out _, out APIObject[] linkSendResults);
                                                // The list is cached only on OK with at least one
                                                // result. A different status, an empty result or an
                                                // exception leaves no entry, so a later click of
                                                // that send tries the lookup again.
                                                if (OkStatus.Equals(linkSendStatus, StringComparison.InvariantCultureIgnoreCase) && linkSendResults.Length > 0)
                                                {
                                                    var linkSendList = new List<LinkSend>();
                                                    foreach (APIObject linkSendObject in linkSendResults)
                                                    {
                                                        linkSendList.Add((LinkSend)linkSendObject);
                                                    }
                                                    linkSendsDict.Add(contactEvent.SendID, linkSendList);
                                                }
                                            }
                                            catch (System.Exception e)
                                            {
                                                // A lookup failure is only traced; the click is
                                                // still recorded below as a plain click-through.
                                                Trace.TraceError(typeof(ExactTargetHelper).FullName + '.' + nameof(ImportEmailTrackingData) + Environment.NewLine + e);
                                            }
                                        }
                                        // Process LinkSend using the retrieved information
                                        string forwardUrl = null;
                                        if (linkSendsDict.ContainsKey(contactEvent.SendID))
                                        {
                                            // The click's URLID is matched against LinkSend.ID,
                                            // and the first match supplies the Link. With no
                                            // match, link is null and the click stays a
                                            // click-through.
                                            var link = linkSendsDict[contactEvent.SendID].Where(l => l.ID == contactEvent.URLID).Select(l => l.Link).FirstOrDefault();
                                            if (link?.Alias?.StartsWith("NORTALIA Social Forward") == true)
                                            {
                                                // An alias with the forward prefix but no '-'
                                                // produces no forwardUrl and falls back to the
                                                // click-through path.
                                                var aliasParts = link.Alias.Split('-');
                                                if (aliasParts.Length > 1)
                                                {
                                                    // Only the text between the first and second '-' is
                                                    // kept. For example, "NORTALIA Social Forward-a-b" gives
                                                    // "a".
                                                    forwardUrl = aliasParts[1]; // Extract the actual URL from the alias
                                                }
                                            }
                                        }
                                        string urlName;
                                        string stateName;
                                        // forwardUrl is empty when there was no alias match and
                                        // also when the alias text after the first '-' is empty.
                                        if (string.IsNullOrEmpty(forwardUrl))
                                        {
                                            var baseUrl = contactEvent.URL;
                                            // The query string is cut off only when '?' is after
                                            // the first character. For example, "path/page/?id=7"
                                            // becomes "path/page/" and then "path/page" after
                                            // trimming.
                                            var indexOfUrlParameterStart = baseUrl.IndexOf('?');
                                            if (indexOfUrlParameterStart > 0)
                                            {
                                                baseUrl = baseUrl.Substring(0, indexOfUrlParameterStart);
                                            }
                                            // All trailing slashes are removed, so "page//" and
                                            // "page/" are stored the same way.
                                            baseUrl = baseUrl.TrimEnd('/');

                                            // The stored URL is limited to 255 characters; shorter
                                            // values are kept whole.
                                            urlName = baseUrl.Substring(0, Math.Min(255, baseUrl.Length));
                                            stateName = "ClickThrough";
                                        }
                                        else
                                        {
                                            urlName = forwardUrl;
                                            stateName = "ForwardToSocial";
                                        }

                                        // Both click kinds go through the same Add call, with
                                        // either the trimmed URL or the forward text as the URL
                                        // argument.
                                        stateImportData.Add(contactEvent.SubscriberKey, stateName, job.ChannelExecutionID, contactEvent.EventDate, urlName, false, "", null);

                                        if (contactEvent.EventDate > lastSynchCE)
                                        {
                                            lastSynchCE = contactEvent.EventDate;
                                        }

                                        // Only clicks matched to a job count as processed data and
                                        // move the watermark.
                                        anyDataprocessed = true;
                                    }
                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                req = new RetrieveRequest { ContinueRequest = r };
                            }
                        }
                        else
                        {
                            clickEventCondition = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A click failure is logged, and the unsubscribe fetch still runs.
                    LogErrorMessage(channel, Plugins.Globalization.Shared.ErrorGettingSalesforceMarketingCloudClickEvents);
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }
                //End-Fetching Click events

                //Start-Fetching Unubscribe events
                req = new RetrieveRequest();
                // Unsubscribes keep their own watermark and also use the lUA attribute to
                // recognise the last event already taken.
                var lastSynchUSE = SetRetreiveFilter(elemDetails, req, "lastSynchUSE");
                req.ObjectType = "UnsubEvent";
                req.Properties = new string[3] { "SendID", "SubscriberKey", "EventDate" };

                // lUA holds the subscriber key of the last unsubscribe recorded; it is empty when
                // the attribute is missing.
                var stringAt = string.Empty;
                if (elemDetails.Attribute("lUA") != null)
                {
                    stringAt = elemDetails.Attribute("lUA").Value;
                }

                // dateAt is a fixed copy of the starting watermark. lastSynchUSE moves forward
                // during the loop, but dateAt does not.
                var dateAt = lastSynchUSE;
                var unsubEventCondition = true;
                try
                {
                    while (unsubEventCondition)
                    {
                        status = client.Retrieve(req, out r, out results);
                        if (string.Equals(status, OkStatus, StringComparison.InvariantCultureIgnoreCase) ||
                            string.Equals(status, MoreDataAvailableStatus, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (string.Equals(status, OkStatus, StringComparison.InvariantCultureIgnoreCase))
                            {
                                unsubEventCondition = false;
                            }

                            foreach (APIObject res in results)
                            {
                                // Unlike the other loops, unsubscribes are not dropped when no job
                                // matches.
                                var job = jobs.Where(job => job.SendID == ((UnsubEvent)res).SendID).FirstOrDefault();
                                var unsubEvent = res as UnsubEvent;
                                // This skips only the event already recorded at the boundary. With
                                // lUA "K1" and a start of 10:00, K1 at 10:00 is skipped while K2
                                // at 10:00 and K1 at 10:01 are kept.
                                if (unsubEvent.SubscriberKey != stringAt || unsubEvent.EventDate != dateAt)
                                {
                                    // The event is queued for suppression instead of being added
                                    // to stateImportData directly. Without a matching job,
                                    // ChannelExecutionID is 0.
                                    pendingSuppressionEvents.Add(new PendingSuppressionEvent
                                    {
                                        SubscriberKey = unsubEvent.SubscriberKey,
                                        StateName = "Unsubscribed",
                                        ChannelExecutionID = job?.ChannelExecutionID ?? 0,
                                        EventDate = unsubEvent.EventDate,
                                        SuppressionMethod = "User Request"
                                    });

                                    // A newer date moves the watermark and records this subscriber
                                    // in lUA, so the next run can skip this same event at the
                                    // boundary.
                                    if (unsubEvent.EventDate > lastSynchUSE)
                                    {
                                        lastSynchUSE = unsubEvent.EventDate;
                                        // lUA is written to elemDetails straight away, not with
                                        // the watermark attributes at the end.
                                        elemDetails.SetAttributeValue("lUA", unsubEvent.SubscriberKey);

                                    }
                                    else if (string.IsNullOrEmpty(stringAt) && unsubEvent.EventDate == lastSynchUSE)
                                    {
                                        // When no key was stored, an event exactly at the
                                        // watermark date records its subscriber in lUA without
                                        // moving the date.
                                        elemDetails.SetAttributeValue("lUA", unsubEvent.SubscriberKey);
                                    }

                                    // This flag later adds the "Unsubscribed" computed attribute
                                    // to the import.
                                    unsubscribedDataProcessed = true;
                                    anyDataprocessed = true;
                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Same continuation as the other loops.
                                req = new RetrieveRequest { ContinueRequest = r };
                            }
                        }
                        else
                        {
                            unsubEventCondition = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged, and bounces are still fetched. Any lUA value already
                    // set stays on elemDetails.
                    LogErrorMessage(channel, Plugins.Globalization.Shared.ErrorGettingExactTargetUnsubscribeEvents);
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }

                //End-Fetching Unsubscribe events

                //Start-Fetching Bounce events
                req = new RetrieveRequest();
                // Bounces also fetch BounceCategory, which selects the state name.
                var lastSynchBE = SetRetreiveFilter(elemDetails, req, "lastSynchBE");
                req.ObjectType = "BounceEvent";
                // Four fields are requested: SendID, SubscriberKey, BounceCategory and EventDate.
                req.Properties = new string[4] { "SendID", "SubscriberKey", "BounceCategory", "EventDate" };
                var bounceEventCondition = true;

                try
                {
                    while (bounceEventCondition)
                    {
                        status = client.Retrieve(req, out r, out results);
                        if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase) ||
                            MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (OkStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                bounceEventCondition = false;
                            }

                            foreach (APIObject res in results)
                            {
                                var job = jobs.Where(job => job.SendID == ((BounceEvent)res).SendID).FirstOrDefault();

                                if (job != null)
                                {
                                    var contactEvent = res as BounceEvent;

                                    string bounceState;
                                    bool bounceSuppressed = false;
                                    // The category is sorted by case-insensitive prefix: "hard
                                    // bounce…" gives HardBounced, "soft bounce…" gives
                                    // SoftBounced, and anything else gives OtherBounces.
                                    if (contactEvent.BounceCategory.StartsWith("hard bounce", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        bounceState = "HardBounced";
                                        bounceSuppressed = true;
                                    }
                                    else if (contactEvent.BounceCategory.StartsWith("soft bounce", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        bounceState = "SoftBounced";
                                    }
                                    else
                                    {
                                        bounceState = "OtherBounces";
                                    }

                                    // Hard bounces go to the pending suppression list with the
                                    // "Hard Bounce" method. Soft and other bounces are added to
                                    // stateImportData directly.
                                    if (bounceSuppressed)
                                    {
                                        pendingSuppressionEvents.Add(new PendingSuppressionEvent
                                        {
                                            SubscriberKey = contactEvent.SubscriberKey,
                                            StateName = bounceState,
                                            ChannelExecutionID = job.ChannelExecutionID,
                                            EventDate = contactEvent.EventDate,
                                            SuppressionMethod = "Hard Bounce"
                                        });
                                    }
                                    else
                                    {
                                        stateImportData.Add(contactEvent.SubscriberKey, bounceState, job.ChannelExecutionID, contactEvent.EventDate, "", false, "", null);
                                    }

                                    if (contactEvent.EventDate > lastSynchBE)
                                    {
                                        lastSynchBE = contactEvent.EventDate;
                                    }

                                    // This flag is set for every bounce matched to a job, whatever
                                    // its category, and it adds the "HardBounced" computed
                                    // attribute to the import.
                                    hardBouncedDataProcessed = true;
                                    anyDataprocessed = true;
                                }
                            }

                            if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                req = new RetrieveRequest { ContinueRequest = r };
                            }
                        }
                        else
                        {
                            bounceEventCondition = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A bounce failure is logged, and the method continues to the
                    // additional-unsubscribe step.
                    LogErrorMessage(channel, Plugins.Globalization.Shared.ErrorGettingExactTargetBounceEvents);
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }
                //End-Fetching Bounce events
                try
                {
                    // Additional unsubscribes are fetched only when the channel enables them; the
                    // result is merged into the same collector as the events above.
                    if (channel.ImportAdditionalUnsubscribes)
                    {
                        // A null result means nothing is merged and no flags change.
                        var additionalUnsubscribeData = RetrieveAdditionalUnsubscribes(client, 1, channel.APICallRetryPeriod, Plugins.Globalization.Shared.RetrieveAdditionalUnsubscribes, databaseObjects, opsConnection, channel);
                        if (additionalUnsubscribeData != null)
                        {
                            anyDataprocessed = true;
                            unsubscribedDataProcessed = true;
                            // Merged data sets both the unsubscribed and any-data flags, so it is
                            // imported even if no events were found.
                            stateImportData.Merge(additionalUnsubscribeData);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // A failure here is logged, and the flush and import still go ahead.
                    LogErrorMessage(channel, Plugins.Globalization.Shared.ErrorGettingExactTargetAdditionalUnsubscribes);
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }

                // The flush runs before Import, so whatever it does with stateImportData and the
                // queued unsubscribes and bounces is done before the import. It is called even
                // when nothing was queued.
                FlushPendingSuppressions(channel, client, stateImportData, pendingSuppressionEvents);

                // When nothing was used, nothing is imported and no watermark is written, so the
                // next run starts from the same dates.
                if (anyDataprocessed)
                {
                    // Each key maps a state to the suppression method text that goes with it in
                    // the import.
                    var computedAttributes = new Dictionary<string, string>();

                    if (unsubscribedDataProcessed)
                    {
                        // Added only when an unsubscribe event was kept or additional unsubscribes
                        // were merged.
                        computedAttributes.Add("Unsubscribed", "User Request");
                    }
                    if (hardBouncedDataProcessed)
                    {
                        computedAttributes.Add("HardBounced", "Hard Bounce");
                    }

                    // The import runs once over everything gathered from all event types.
                    stateImportData.Import(computedAttributes, false, "EmailAddress");

                    // The six watermarks are written in round-trip "o" format, including types
                    // that found no new events; those keep their starting value. A missing
                    // attribute is created, and an existing one is overwritten.
                    if (elemDetails.Attribute("lastSynchOE") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchOE", lastSynchOE.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchOE").Value = lastSynchOE.ToString("o");
                    }

                    // Click watermark, saved in the same way.
                    if (elemDetails.Attribute("lastSynchCE") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchCE", lastSynchCE.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchCE").Value = lastSynchCE.ToString("o");
                    }

                    // The unsubscribe date is saved here, while the matching lUA key was already
                    // written during the loop.
                    if (elemDetails.Attribute("lastSynchUSE") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchUSE", lastSynchUSE.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchUSE").Value = lastSynchUSE.ToString("o");
                    }

                    // Bounce watermark, saved in the same way.
                    if (elemDetails.Attribute("lastSynchBE") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchBE", lastSynchBE.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchBE").Value = lastSynchBE.ToString("o");
                    }

                    // Forwarded-email watermark, saved in the same way.
                    if (elemDetails.Attribute("lastSynchF") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchF", lastSynchF.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchF").Value = lastSynchF.ToString("o");
                    }

                    // Forward opt-in watermark, the last of the six.
                    if (elemDetails.Attribute("lastSynchFOI") == null)
                    {
                        elemDetails.SetAttributeValue("lastSynchFOI", lastSynchFOI.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchFOI").Value = lastSynchFOI.ToString("o");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-type handlers are logged and then rethrown to the caller.
                // By then, lUA and any watermark attributes already written stay changed on
                // elemDetails.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
