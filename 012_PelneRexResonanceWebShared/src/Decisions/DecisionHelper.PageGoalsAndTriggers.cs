/*
 * Edits XML records and builds queue messages for decisions and visitors. Goal winners and ML
 * model status are written into one of two places, chosen by the page publish ID. A zero or
 * negative ID selects the decision's own XML, and a positive ID selects a separate page-meta XML.
 * Each edit runs in a callback handed to DecisionService, which returns the changed XML as a
 * string, or null if editing failed early. ProcessTriggerKeysAsync merges attribute values,
 * listener-configured visitor parameters and database values into one JSON package per trigger key
 * and sends each to the listener queue; AddVisitorQueuePackagesAsync validates requests against
 * the visitor, groups their trigger keys by package profile, calls it once per group and then
 * saves the visitor if validation changed it. GetImageURLAsync runs a decision request and pulls
 * an image address out of its first result.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    public static partial class DecisionHelper
    {
        /// <summary>
        /// Records which variant index won a page goal. A zero or negative pagePublishID edits the
        /// decision XML for publishedID, and a positive one edits the page-meta XML for that page.
        /// In both cases an existing winner entry is overwritten rather than duplicated.
        /// </summary>
        public static async Task SetPageGoalWinnerAsync(
            Guid clientID,
            int pagePublishID,
            Guid publishedID,
            int indexWinner)
        {
            try
            {
                TraceLogHelper.SendTraceInformation(
                    "SetPageGoalWinner request received. Published ID:{0} Page ID:{1}",
                    LogLevel.Information,
                    null,
                    publishedID,
                    pagePublishID);

                // The meta cache is passed to a DecisionService scoped to clientID, and both
                // branches below go through that service.
                var cache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
                var decisionService = new DecisionService(clientID, cache);

                // Zero and negative IDs both take this branch; only a positive ID reaches the
                // page-meta lookup.
                if (pagePublishID <= 0)
                {
                    // Testing page goals are stored together with decision data
                    await decisionService.GetDecisionAsync(publishedID.ToString(), false, (elemDecision) =>
                    {
                        // Stays null unless serialization below is reached, so a failure while
                        // locating or editing the goal makes the callback return null.
                        string decisionData = null;
                        try
                        {
                            // Find goal and set the winning index
                            var elem = elemDecision.Elements("goal").FirstOrDefault();
                            if (elem == null)
                            {
                                elem = new XElement("goal");
                                elemDecision.Add(elem);
                            }

                            // SetAttributeValue replaces an existing winningIndex. A call with 1
                            // followed by a call with 2 leaves winningIndex="2" on the same goal
                            // element.
                            elem.SetAttributeValue("winningIndex", indexWinner.ToString());
                            // The whole decision element, not just the goal, is serialized and
                            // handed back to GetDecisionAsync.
                            decisionData = elemDecision.ToString();
                            TraceLogHelper.SendTraceInformation(
                                "Winner Set '{2}'. Published ID:{0} Page ID:{1}",
                                LogLevel.Information,
                                null,
                                publishedID,
                                pagePublishID,
                                indexWinner);
                            // The verbose entry is keyed by the published ID and carries the full
                            // edited decision XML.
                            TraceLogHelper.SendVerboseEntry(
                                publishedID.ToString(),
                                "SetPageGoalWinner",
                                null,
                                decisionData);
                        }
                        catch (Exception ex)
                        {
                            // The error is logged and swallowed inside the callback, so the outer
                            // catch never sees it and the method completes normally.
                            TraceLogHelper.SendTraceError(ex, "SetPageGoalWinner - GetDecision.postParse");
                        }
                        return decisionData;
                    }).ConfigureAwait(false);
                }
                else
                {
                    // Live page goals are stored seperately to decision data
                    await decisionService.GetPageMetaAsync(pagePublishID, publishedID, (elemPageMeta) =>
                    {
                        string pageMetaData = null;
                        try
                        {
                            // A page-meta record can hold one goalABResult per published item. The
                            // id attribute is matched case-insensitively against the Guid text, so
                            // an upper-case stored id still matches, and elements without an id
                            // are skipped.
                            var elemResult = elemPageMeta.Elements("goalABResult").Where(elem => elem.Attribute("id") != null && elem.Attribute("id").Value.Equals(publishedID.ToString(), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                            if (elemResult == null)
                            {
                                // A missing result entry is created with its id already set, so
                                // repeated calls for the same published ID keep updating that
                                // single entry.
                                elemResult = new XElement("goalABResult");
                                elemResult.SetAttributeValue("id", publishedID.ToString());
                                elemPageMeta.Add(elemResult);
                            }

                            elemResult.SetAttributeValue("winningIndex", indexWinner.ToString());
                            pageMetaData = elemPageMeta.ToString();
                            TraceLogHelper.SendTraceInformation(
                                "Winner Set '{2}'. Published ID:{0} Page ID:{1}",
                                LogLevel.Information,
                                null,
                                publishedID,
                                pagePublishID,
                                indexWinner);

                            // The verbose key joins the lowercased client ID, "_pm_" and the page
                            // ID; for page 42 the key ends with "_pm_42".
                            TraceLogHelper.SendVerboseEntry(
                                $"{clientID.ToString().ToLower()}_pm_{pagePublishID.ToString()}",
                                "GoalResult",
                                null,
                                pageMetaData);
                        }
                        catch (Exception ex)
                        {
                            // As in the decision branch, the failure is logged and swallowed, and
                            // the callback returns null.
                            TraceLogHelper.SendTraceError(ex, "SetPageGoalWinner - GetPageMeta.postParse");
                        }
                        return pageMetaData;
                    }).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "SetPageGoalWinner");
                // Only failures outside the edit callbacks reach here, such as fetching the cache
                // or a throw from the service call itself. They are logged and rethrown to the
                // caller.
                throw;
            }
        }

        /// <summary>
        /// Marks the ML model entry of a decision or page-meta record as completed and attaches the
        /// supplied web data profile XML. The record is chosen by the same pagePublishID rule as
        /// SetPageGoalWinnerAsync.
        /// </summary>
        public static async Task SetMLModelStatusAsync(
            Guid clientID,
            int pagePublishID,
            Guid publishedID,
            string webDataProfileString)
        {
            try
            {
                TraceLogHelper.SendTraceInformation(
                    "SetMLModelStatus request received. Published ID:{0} Page ID:{1}",
                    LogLevel.Information,
                    null,
                    publishedID,
                    pagePublishID);

                XElement webDataProfile = null;
                // A null, empty or whitespace-only string means no profile is attached, though the
                // status can still be set.
                if (!string.IsNullOrWhiteSpace(webDataProfileString))
                {
                    // Parsing happens before any cache access. Malformed XML throws here, is
                    // logged by the outer catch and rethrown, and no record is touched.
                    webDataProfile = XElement.Parse(webDataProfileString);
                }

                var cache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
                var decisionService = new DecisionService(clientID, cache);
                if (pagePublishID <= 0)
                {
                    // Testing page goals are stored together with decision data
                    await decisionService.GetDecisionAsync(publishedID.ToString(), false, (elemDecision) =>
                    {
                        string decisionData = null;
                        try
                        {
                            // Find mlModel and set the websearch result
                            var elemWebProfile = elemDecision.Elements("mlModel").FirstOrDefault();
                            // With no mlModel element, the profile is placed after the record's
                            // last child node rather than inside an mlModel, and no status is set.
                            if (elemWebProfile == null && webDataProfile != null)
                            {
                                ((XElement)elemDecision.LastNode).AddAfterSelf(webDataProfile);
                            }

                            // With an existing mlModel, its status attribute is set to completed
                            // whether or not a profile was supplied, and a supplied profile is
                            // appended inside it as a child.
                            if (elemWebProfile != null)
                            {
                                elemWebProfile.Attribute("status").SetValue("completed");
                                if (webDataProfile != null)
                                {
                                    elemWebProfile.Add(webDataProfile);
                                }
                            }
                            // Serialized even when nothing changed (no mlModel and no profile), in
                            // which case the unchanged XML is returned.
                            decisionData = elemDecision.ToString();
                        }
                        catch (Exception ex)
                        {
                            // Logged and swallowed, so the callback returns null and the method
                            // itself does not fail.
                            TraceLogHelper.SendTraceError(ex, "SetMLModelStatusAsync - GetDecision.postParse");
                        }
                        return decisionData;
                    }).ConfigureAwait(false);
                }
                else
                {
                    // Live page goals are stored seperately to decision data
                    await decisionService.GetPageMetaAsync(pagePublishID, publishedID, (elemPageMeta) =>
                    {
                        string pageMetaData = null;
                        try
                        {
                            // Find mlModel and set the websearch result
                            var elemWebProfile = elemPageMeta.Elements("mlModel").FirstOrDefault();
                            if (elemWebProfile == null && webDataProfile != null)
                            {
                                // If there is nothing to add below, just append...
                                if (elemPageMeta.LastNode == null)
                                {
                                    elemPageMeta.Add(webDataProfile);
                                }
                                else
                                {
                                    ((XElement)elemPageMeta.LastNode).AddAfterSelf(webDataProfile);
                                }
                            }

                            if (elemWebProfile != null)
                            {
                                elemWebProfile.Attribute("status").SetValue("completed");
                                if (webDataProfile != null)
                                {
                                    elemWebProfile.Add(webDataProfile);
                                }
                            }
                            pageMetaData = elemPageMeta.ToString();
                        }
                        catch (Exception ex)
                        {
                            TraceLogHelper.SendTraceError(ex, "SetMLModelStatusAsync - GetDecision.postParse");
                        }
                        return pageMetaData;
                    }).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "SetMLModelStatus");
                // Parse errors and service failures land here and are rethrown after logging.
                throw;
            }
        }

        /// <summary>
        /// Processes all trigger keys for a queue listener. Adds parameters to the send address property, or to a parameter with the send address name if it has not been populated, then
        /// places the package in the supplied queue.
        /// </summary>
        /// <param name="visitorID">Visitor ID we are listening for messages for.</param>
        /// <param name="visitor">Visitor cache entry, used to recover data such as email or out db fields</param>
        /// <param name="triggerKeys">List of trigger keys that have fired</param>
        /// <param name="attributes">Set of attributes that are non temporal</param>
        /// <param name="listenerConfigName">Overriding name of the listener configuration</param>
        /// <param name="throwOnQueueException">Whether to throw exceptions on communication with queue</param>
        /// <returns>Nothing</returns>
        public static async Task ProcessTriggerKeysAsync(
            string visitorID,
            WebVisitor visitor,
            List<string> triggerKeys,
            List<VisitorAttribute> attributes,
            string listenerConfigName = "",
            bool throwOnQueueException = false
            )
        {
            // Builds two value sets. parameters holds one value per name and becomes the package's
            // Parameters object, while repeatingParameters holds lists that are zipped into
            // RepeaterParameters rows. Attribute values are gathered first so they take priority
            // over values looked up from the visitor.
            try
            {
                // Process distinct parameters first
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                Dictionary<string, List<string>> repeatingParameters = new Dictionary<string, List<string>>();
                string sendAddress = string.Empty;
                if (attributes != null)
                {
                    // Only attributes with no update operator, Set or PushToArray are used; any
                    // other operator is ignored here.
                    foreach (var attr in attributes.Where(a => !a.UpdateOperator.HasValue || a.UpdateOperator == ParameterOperator.Set || a.UpdateOperator == ParameterOperator.PushToArray))
                    {
                        // Listener config can be sent in as parameter
                        if (attr.Name.Equals("QueueListener", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A QueueListener attribute overrides the listenerConfigName argument
                            // and is not itself sent as a parameter.
                            listenerConfigName = attr.Value;
                        }
                        else if (attr.ValueList != null && attr.ValueList.Any())
                        {
                            // A non-empty ValueList takes priority over ValueJSON and Value. A
                            // later attribute with the exact same name overwrites an earlier one.
                            repeatingParameters[attr.Name] = attr.ValueList;
                        }
                        else if (attr.ValueJSON != null)
                        {
                            parameters[attr.Name] = attr.ValueJSON;
                        }
                        else
                        {
                            parameters[attr.Name] = attr.Value; // Could be null...
                        }
                    }
                }

                // Find listener configuration and retrieve packages
                QueueListenerConfiguration listenerConfig = null;
                if (!string.IsNullOrEmpty(listenerConfigName))
                {
                    TraceLogHelper.SendTraceInformation("Queue Listener config " + listenerConfigName + " specified", LogLevel.Information, visitorID);
                    // Config names are matched case-insensitively and the first match is taken. A
                    // missing configuration list leaves listenerConfig null.
                    listenerConfig = WebConfigurationHelper.Configuration.QueueListenerConfiguration?.Where(c => c.Name?.Equals(listenerConfigName, StringComparison.InvariantCultureIgnoreCase) ?? false).FirstOrDefault();
                }
                if (listenerConfig == null)
                {
                    TraceLogHelper.SendTraceInformation("No specified queue Listener config found, selecting default", LogLevel.Information, visitorID);
                    // When no name was given or nothing matched, the first configured listener is
                    // the fallback. Only an absent or empty list leaves no config.
                    listenerConfig = WebConfigurationHelper.Configuration.QueueListenerConfiguration?.FirstOrDefault();
                }
                if (listenerConfig != null)
                {
                    if (listenerConfig.Parameters != null)
                    {
                        // Deal with general parameters
                        foreach (var param in listenerConfig.Parameters)
                        {
                            // Names already set from attributes are compared case-insensitively,
                            // so an attribute named Email blocks the visitor lookup for a
                            // configured email parameter.
                            if (parameters.Keys.Where(k => k.Equals(param, StringComparison.InvariantCultureIgnoreCase)).Any())
                            {
                                // Already filled due to the list of attribute options
                            }
                            else
                            {
                                // Lookup order is a visitor parameter with a value (its JSON form
                                // when flagged as JSON), then the first value of a database
                                // attribute, then a visitor key of that name.
                                object paramValue = string.Empty;
                                var webParam = visitor.GetParameterOnName(param);
                                if (webParam != null && webParam.Value != null)
                                {
                                    if (webParam.IsJSON && webParam.ValueJSON != null)
                                    {
                                        paramValue = webParam.ValueJSON;
                                    }
                                    else
                                    {
                                        paramValue = webParam.Value;
                                    }
                                }
                                else
                                {
                                    // It could also be a database value...
                                    var dbValue = visitor.GetDatabaseValue(param);
                                    if (dbValue != null && dbValue.AttributeValues != null && dbValue.AttributeValues.Any())
                                    {
                                        paramValue = dbValue.AttributeValues.First();
                                    }
                                    else
                                    {
                                        var dbParam = visitor.Keys?.Where(k => k.KeyName?.Equals(param, StringComparison.InvariantCultureIgnoreCase) ?? false).FirstOrDefault();
                                        if (dbParam == null)
                                        {
                                            // A name found in none of the three sources is left
                                            // out of Parameters entirely, unlike repeater
                                            // parameters, which are stored as empty lists.
                                            continue;
                                        }
                                        else
                                        {
                                            paramValue = dbParam.KeyValue;
                                        }
                                    }
                                }
                                // Stored under the name as spelled in the listener configuration.
                                parameters[param] = paramValue;
                            }
                        }
                    }
                    if (listenerConfig.RepeaterParameters != null)
                    {
                        // Deal with repeating parameters
                        foreach (var param in listenerConfig.RepeaterParameters)
                        {
                            // Repeating values already supplied by attributes are kept, using the
                            // same case-insensitive check as for general parameters.
                            if (repeatingParameters.Keys.Where(k => k.Equals(param, StringComparison.InvariantCultureIgnoreCase)).Any())
                            {
                                // Already filled due to the list of trigger options
                            }
                            else
                            {
                                // Starts empty and stays empty when no source has a value, so the
                                // name still appears in every repeater row with an empty string.
                                List<string> paramValue = new List<string>();
                                var webParam = visitor.GetParameterOnName(param);
                                // A parameter counts as present if it has a single, JSON or
                                // non-empty collection value, and only then is the database
                                // skipped. A parameter flagged as a collection with an empty
                                // collection but a single value matches none of the inner branches
                                // and yields an empty list.
                                if ((webParam != null && (webParam.ValueSingle != null || webParam.ValueJSON != null || (webParam.ValueCollection?.Any() ?? false))))
                                {
                                    // It could be a collection value...
                                    if (webParam.IsCollection && (webParam.ValueCollection?.Any() ?? false))
                                    {
                                        paramValue = webParam.ValueCollection;
                                    }
                                    // It could be a single value..
                                    else if (!webParam.IsCollection && webParam.ValueSingle != null)
                                    {
                                        paramValue = new List<string>() { webParam.ValueSingle.ToString() };
                                    }
                                    else if (!webParam.IsCollection && webParam.ValueJSON != null)
                                    {
                                        paramValue = new List<string>() { webParam.ValueJSON.ToString() };
                                    }
                                }
                                else
                                {
                                    // It could also be a database value...
                                    var dbValue = visitor.GetDatabaseValue(param);
                                    if (dbValue != null && dbValue.AttributeValues != null && dbValue.AttributeValues.Any())
                                    {
                                        // Every database attribute value is used here, not only
                                        // the first as for general parameters.
                                        paramValue = dbValue.AttributeValues;
                                    }
                                }
                                repeatingParameters[param] = paramValue;
                            }
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(listenerConfig.SendAddressParameter))
                    {
                        // The send address is taken from the collected parameters first: the name
                        // is matched case-insensitively, the value must be non-null, and it is
                        // converted to text. If that gives nothing non-blank, it is read from the
                        // visitor's parameter or database value of that name.
                        sendAddress = parameters.Where(d => d.Key.Equals(listenerConfig.SendAddressParameter, StringComparison.InvariantCultureIgnoreCase) && d.Value != null).Select(d => d.Value.ToString()).FirstOrDefault();
                        if (string.IsNullOrWhiteSpace(sendAddress))
                        {
                            sendAddress = visitor.GetValueFromParameterOrDB(listenerConfig.SendAddressParameter);
                        }
                    }
                }
                else
                {
                    // Without any listener config, only attribute-supplied values are sent and the
                    // send address stays empty.
                    TraceLogHelper.SendTraceInformation("No queue listener config found", LogLevel.Information, visitorID);
                }

                // Process parameters
                JObject paramObjects = new JObject();
                foreach (var p in parameters)
                {
                    // JSON values are added as tokens, strings as JSON strings and null as JSON
                    // null. Dictionary keys are distinct strings, so no duplicate property is
                    // added.
                    paramObjects.Add(new JProperty(p.Key, p.Value));
                }

                // Process repeating parameters
                JArray repeaterObjects = null;
                if (repeatingParameters.Any())
                {
                    repeaterObjects = new JArray();
                    // Rows are built up to the longest list, and shorter lists are padded with
                    // empty strings. For example, A=[x,y,z] and B=[1] give three rows: {A:x,B:1},
                    // {A:y,B:""} and {A:z,B:""}. If every list is empty, the array stays empty but
                    // is still sent.
                    var listMaxCount = repeatingParameters.Max(r => r.Value.Count);
                    for (int listIndex = 0; listIndex < listMaxCount; listIndex++)
                    {
                        JObject oneRepeaterObject = new JObject();
                        foreach (var p in repeatingParameters)
                        {
                            string conVal = string.Empty;
                            if (p.Value.Count > listIndex)
                            {
                                conVal = p.Value[listIndex];
                            }
                            oneRepeaterObject.Add(new JProperty(p.Key, conVal));
                        }
                        repeaterObjects.Add(oneRepeaterObject);
                    }
                }

                // Every visitor key is copied into the identity; a later key with the same name
                // overwrites an earlier one.
                var visIdentity = new IdentityLookup()
                {
                    VisitorID = visitorID,
                    IdentityKeys = new Dictionary<string, string>()
                };
                if (visitor.Keys != null)
                {
                    foreach (var key in visitor.Keys)
                    {
                        visIdentity.IdentityKeys[key.KeyName] = key.KeyValue;
                    }
                }

                // Place message in queue
                var queuePath = WebConfigurationHelper.Configuration.Queues.ListenerQueuePath;
                // With no listener queue path configured, nothing is sent and the method returns
                // without error.
                if (!string.IsNullOrWhiteSpace(queuePath))
                {
                    // Push packages for each trigger key to the queue
                    foreach (var key in triggerKeys)
                    {
                        TraceLogHelper.SendTraceInformation("Placing queue listener message for tigger key " + key, LogLevel.Information, visitorID);
                        var package = new JObject();
                        package.Add(new JProperty("TriggerKey", key));
                        package.Add(new JProperty("SendAddress", sendAddress));
                        package.Add(new JProperty("Parameters", paramObjects));
                        if (repeaterObjects != null)
                        {
                            package.Add(new JProperty("RepeaterParameters", repeaterObjects));
                        }
                        package.Add(new JProperty("identity", JObject.FromObject(visIdentity)));
                        // The package is sent as compact JSON; the final argument is the inverse
                        // of throwOnQueueException.
                        await WebQueueAccess.SendClusterMessageAsync(queuePath, package.ToString(Newtonsoft.Json.Formatting.None), "", 1, !throwOnQueueException).ConfigureAwait(false);
                        if (TraceLogHelper.IsVerbose)
                        {
                            TraceLogHelper.SendVerboseEntry(
                                visitorID,
                                $"Queue Listener",
                                string.Empty,
                                package.ToString(Newtonsoft.Json.Formatting.None));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the whole method, not only queue failures, is logged. It is
                // rethrown only when throwOnQueueException is true; otherwise the call completes
                // silently.
                TraceLogHelper.SendTraceError(ex, "ProcessTriggerKeys");
                if (throwOnQueueException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds a set of QueueListenerPackages data to a visitors queue. Order in this list is not important
        /// </summary>
        public static async Task AddVisitorQueuePackagesAsync(
            string visitorID,
            WebVisitor visitor,
            IEnumerable<VisitorQueueListenerRequest> requests)
        {
            // Trigger keys are grouped by package profile. Each group is then sent once through
            // ProcessTriggerKeysAsync, with the profile used as the listener configuration name.
            try
            {
                // Some requests can share the same package profile
                var packageProfileTriggerKeys = new Dictionary<string, List<string>>();

                // Iterate through the list of packages to add. We are validating that they
                // can be added by making sure the visitor has the correct flags for this
                // request. Not all packages will be valid, they might have expired or
                // exceed the maximum amount allowed

                var saveRequired = false;

                foreach (var request in requests)
                {
                    // Make sure we have a trigger key
                    if (string.IsNullOrWhiteSpace(request.TriggerKey))
                    {
                        TraceLogHelper.SendTraceInformation("No trigger key supplied", LogLevel.Information, visitorID);
                        // A request without a trigger key is skipped before validation, so it
                        // cannot change the visitor.
                        continue;
                    }

                    // Validate that we can queue this trigger, this checks several
                    // different checks, such as max concurrent triggers and allowed states
                    // to direct the visitor, this will also update the visitor with
                    // the new queue size and will require that a save of the visitor is
                    // required
                    var triggerValid = visitor.ValidateQueueTrigger(visitorID, request.TriggerKey, request.LockTimeout, out var triggerSaveRequired);
                    // The save flag is kept even when validation rejects the request, because
                    // validation may already have changed the visitor.
                    saveRequired = saveRequired || triggerSaveRequired;
                    if (!triggerValid)
                    {
                        continue;
                    }

                    // Cleanup the package profile
                    if (String.IsNullOrWhiteSpace(request.PackageProfile))
                    {
                        // Null and whitespace profiles are normalized to the empty string on the
                        // request itself. They therefore share one group, and an empty name makes
                        // ProcessTriggerKeysAsync fall back to the first listener config.
                        request.PackageProfile = string.Empty;
                    }

                    // Setup the request for this package profile
                    if (!packageProfileTriggerKeys.ContainsKey(request.PackageProfile))
                    {
                        // Groups use case-sensitive keys, so profiles differing only in case are
                        // sent separately even though the listener config lookup ignores case.
                        packageProfileTriggerKeys.Add(request.PackageProfile, new List<string>() { request. TriggerKey });
                    }
                    else
                    {
                        packageProfileTriggerKeys[request.PackageProfile].Add(request.TriggerKey);
                    }
                }

                // Push these trigger keys to the listeners
                foreach (var packageProfileTriggerKeyCollection in packageProfileTriggerKeys)
                {
                    // An empty attribute list means no QueueListener override and no attribute
                    // parameters, so values come only from the visitor. Exceptions are requested,
                    // so a failed send stops the loop and skips the save below.
                    await DecisionHelper.ProcessTriggerKeysAsync(
                        visitorID,
                        visitor,
                        packageProfileTriggerKeyCollection.Value,
                        new List<VisitorAttribute>(),
                        listenerConfigName: packageProfileTriggerKeyCollection.Key,
                        throwOnQueueException: true).ConfigureAwait(false);
                }

                // Save the cache if we require it
                if (saveRequired)
                {
                    // The visitor is written back to the cache only when at least one validation
                    // reported a change.
                    await WebCacheAccess.Instance.SetWebVisitorAsync(visitorID, visitor, string.Empty, false, false).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "AddVisitorQueuePackages");
                // Validation, send and save failures all propagate to the caller after logging.
                throw;
            }
        }

        #region Helper Functions

        /// <summary>
        /// Builds the list on first read and returns that same instance afterwards, so a caller
        /// that modifies it changes it for every later caller.
        /// </summary>
        public static List<string> KnownParameterKeys
        {
            get
            {
                if (_KnownParameterKeys == null)
                {
                    _KnownParameterKeys = new List<string>()
                    {
                        "visitorid",
                        "exid",
                        "rpcid",
                        "deviceid",
                        "publishid",
                        "minuteoffsetutc",
                        "ismastermessage",
                        "apicontext",
                        "impressionid",
                        "rprdir",
                        "isgoal",
                        "publishedContentID",
                        "idnt"
                    };
                }
                return _KnownParameterKeys;
            }
        }
        #endregion

        /// <summary>
        /// Gets the image being served in decision - unit test use only
        /// </summary>
        public static async Task<string> GetImageURLAsync(
            WebVisitor visitorDetails,
            DynamicContentRequest request,
            IdentityLookup identity,
            Guid clientID,
            Guid publishedContentID,
            RequestDetails requestDetails,
            TrackingMode trackingMode)
        {
            // Records the channel execution as an offer on the visitor's in-memory history, runs
            // the decision pipeline and returns an image address. Both the visitor and the request
            // are changed, and neither is saved here.
            try
            {
                if (request.ChannelExecutionID.HasValue)
                {
                    // Record offer in decision to the unit test
                    if (visitorDetails.History.Offers == null)
                    {
                        visitorDetails.History.Offers = new List<WebOffer>();
                    }
                    // An offer is added at most once per channel execution ID, compared as text,
                    // and is stamped with local time.
                    if (!visitorDetails.History.Offers.Where(o => o.ChannelExecutionID == request.ChannelExecutionID.Value.ToString()).Any())
                    {
                        visitorDetails.History.Offers.Add(new WebOffer()
                        {
                            ChannelExecutionID = request.ChannelExecutionID.Value.ToString(),
                            DateAdded = DateTime.Now,
                            RPContactID = request.RPContactID
                        });
                    }
                    // Only the literal "0" is replaced; the new publish ID is a fixed prefix
                    // followed by the execution ID.
                    if (request.PublishID == "0")
                    {
                        // Send proper publish ID
                        request.PublishID = $"RPICHEX_{request.ChannelExecutionID.Value}";
                    }
                }

                // Also add in the email address, if given
                DecisionHelper.AddIdentityKeysToAttributeList(new DecisionRequestWithIdentityLookup()
                {
                    DecisionRequest = request,
                    Identity = identity
                });

                // Only the first qualifying decision is used. An empty result list gives null,
                // which leads to an empty string being returned.
                var result = (await RequestMultipleQualifyingDecisionsAsync(
                    clientID: clientID,
                    contentID: publishedContentID.ToString(),
                    visitorID: identity.VisitorID,
                    dynamicRequest: request,
                    requestDetails: requestDetails,
                    auditEndpointName: "smart-assets/images/{contentID}",
                    trackingMode: trackingMode,
                    visitorDetails: visitorDetails).ConfigureAwait(false)).FirstOrDefault();

                string imageURL = string.Empty;
                // Non-string content, or no result at all, leaves the URL empty.
                if (result?.ResultContent is string)
                {
                    imageURL = (string)result.ResultContent;
                    // Content starting with <img, in any case, is parsed as XML to pull out src
                    // and must be well-formed. For example, <img src="a.png"/> gives a.png, while
                    // an unclosed <img src="a.png"> throws and is rethrown after logging. Any
                    // other string is returned as is.
                    if (imageURL.StartsWith("<img", StringComparison.InvariantCultureIgnoreCase))
                    {
                        var imgElement = XElement.Parse(imageURL);
                        // An img element without src returns the whole markup unchanged.
                        if (imgElement.Attribute("src") != null)
                        {
                            imageURL = imgElement.Attribute("src").Value;
                        }
                    }
                }
                return imageURL;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "GetImageURL");
                throw;
            }
        }
    }
}
