using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    public static partial class DecisionHelper
    {
        /// <summary>
        /// Returns rule results in `Content` order, then the default when needed. A nested
        /// `Content` contributes its nested section's results instead of its own. The list can be
        /// empty when no rule passes, no default exists and `addEmptyResults` is false. Besides the
        /// returned list, this adds to `args.Events`, `args.Messages`, `args.ParentResults` and,
        /// when `addResultToProfile` is true, the visitor's history.
        /// </summary>
        private static async Task<List<DecisionResult>> DetermineDecisionResultAsync(
            DecisionArgs args,
            string currentContentID,
            XElement elemDynamicContent,
            string defaultIndex,
            bool isFiltered,
            int numberOfResults,
            bool addEmptyResults,
            bool applyNumberOfResultsNested,
            bool addResultToProfile = true)
        {
            // This preparation is best effort. Any exception, including one thrown when
            // `args.VisitorDetails` is null, is swallowed by the empty catch, and decision making
            // then continues without the prepared selection rules.
            try
            {
                var selectionRuleManager = new DecisionSelectionRuleDefiniton();
                if (args.VisitorDetails.History != null)
                {
                    if (args.VisitorDetails.History.SelectionRuleResults == null)
                    {
                        args.VisitorDetails.History.SelectionRuleResults = new List<VisitorSelectionRuleResult>();
                    }

                    // Keeps only results younger than `NoMinsCacheSelectionResults` minutes,
                    // measured in local time. With a setting of 30, a result from 31 minutes ago
                    // is removed and one from 29 minutes ago is kept.
                    args.VisitorDetails.History.SelectionRuleResults.RemoveAll(r =>
                        DateTime.Now.Subtract(r.ResultDate).TotalMinutes >
                        WebConfigurationHelper.Configuration.AppSettings.NoMinsCacheSelectionResults);
                }

                foreach (XElement elemRule in elemDynamicContent.Elements("Content"))
                {
                    var elemWebRule = elemRule.Element("Rule");
                    // Each rule registers what it needs on the shared `selectionRuleManager`.
                    // These needs are then resolved together by
                    // `CheckForSelectionRuleRequirementsAsync`, so this loop has to finish before
                    // that call. When `isFiltered` is true, nothing is registered, because rules
                    // are not evaluated later either.
                    if (elemWebRule != null && isFiltered == false)
                    {
                        var rule = new WebDecision(elemWebRule);
                        rule.IsSelectionRuleDecisionRequired(args.VisitorDetails, selectionRuleManager, args.Scorecards);
                    }
                }

                await VisitorRegistrationHelper
                    .CheckForSelectionRuleRequirementsAsync(args.VisitorDetails, selectionRuleManager, args.WebEvents, args.AgentClient, args.RequestDetails).ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception)
            {
            }

            // Create the default/empty result
            var defaultDecision = CreateNewDecisionResult(elemDynamicContent, currentContentID, defaultIndex, "0", true, "Rule");
            // A numeric `PublishID` becomes the published instance ID stamped on events. Any other
            // value leaves 0, and `PublishID` is then written to the event as a URL instead. For
            // example, "1234" gives 1234, while "/home" gives 0.
            int publishedInstanceID = 0;
            if (int.TryParse(args.PublishID, out int outPubID) == true)
            {
                publishedInstanceID = outPubID;
            }

            // Read once for the whole section. Each `Content` works on the object returned by
            // `CopyMasterDetails`, while the master itself is reserved for the default branch
            // further down.
            var messageDetailsMaster = GetWebMessage(elemDynamicContent);

            XElement? defaultNested = null;
            XElement? defaultPersonalizedString = null;
            var results = new List<DecisionResult>();
            foreach (XElement elemRule in elemDynamicContent.Elements("Content"))
            {
                // Results from nested sections count toward the limit as well. For example, with
                // `numberOfResults` 2 and two results already collected, the loop stops before the
                // next `Content`. Setting `ReturnAllRuleResults` disables this limit.
                if (args.ReturnAllRuleResults == false && results.Count >= numberOfResults)
                {
                    break;
                }

                WebMessage? messageDetails = null;
                if (messageDetailsMaster != null)
                {
                    messageDetails = messageDetailsMaster.CopyMasterDetails();
                }

                // A `Content` without an `index` attribute is ignored completely. It can become
                // neither a rule result nor the default.
                if (elemRule.Attribute("index") != null)
                {
                    string index = elemRule.Attribute("index")!.Value;
                    string resp = string.Empty;
                    string desc = string.Empty;
                    string? triggerKey = elemRule.Attribute("triggerKey")?.Value;
                    // The trigger key survives only while the queue trigger is still valid for
                    // this visitor. `tkPRC` is parsed as a `TimeSpan` and passed as a number of
                    // hours, so "1.00:00:00" gives 24. A missing or unparsable `tkPRC` gives 0.
                    if (args.VisitorDetails != null && !string.IsNullOrWhiteSpace(triggerKey))
                    {
                        var triggerTimeSpan = new TimeSpan(0);
                        if (elemRule.Attribute("tkPRC") != null)
                        {
                            TimeSpan.TryParse(elemRule.Attribute("tkPRC")!.Value, out triggerTimeSpan);
                        }

                        if (!args.VisitorDetails.ValidateQueueTrigger(args.VisitorID, triggerKey, triggerTimeSpan.TotalHours, out var _))
                        {
                            // Remove key as trigger has fired already
                            triggerKey = null;
                        }
                    }

                    if (elemRule.Attribute("resp") != null)
                    {
                        resp = elemRule.Attribute("resp")!.Value;
                    }

                    if (elemRule.Attribute("description") != null)
                    {
                        desc = elemRule.Attribute("description")!.Value;
                    }

                    XElement? persString = elemRule.Element("DBA");

                    // `respFormat` takes precedence, and an unknown value falls back to `TEXT`.
                    // Only when `respFormat` is absent is `respIsHTML` consulted, and then only
                    // the exact text "True" selects `HTML`.
                    DecisionContentFormat contentFormat = DecisionContentFormat.TEXT;
                    if (elemRule.Attribute("respFormat") != null)
                    {
                        if (Enum.TryParse(elemRule.Attribute("respFormat")!.Value, out contentFormat) == false)
                        {
                            contentFormat = DecisionContentFormat.TEXT;
                        }
                    }
                    else if (elemRule.Attribute("respIsHTML") != null)
                    {
                        if (elemRule.Attribute("respIsHTML")!.Value == "True")
                        {
                            contentFormat = DecisionContentFormat.HTML;
                        }
                        else
                        {
                            contentFormat = DecisionContentFormat.TEXT;
                        }
                    }

                    var elemWebRule = elemRule.Element("Rule");
                    // A `Content` with no `Rule` child fills the default result. If several such
                    // elements exist, each later one overwrites the fields set by the earlier
                    // ones. The default is only used after the loop, so its position among the
                    // rules does not decide precedence.
                    if (elemWebRule == null)
                    {
                        // this is a default
                        defaultDecision.IsEmptyResult = false;
                        defaultDecision.Result = index;
                        defaultPersonalizedString = persString;
                        defaultDecision.ResultContent = resp;
                        defaultDecision.ResultDescription = desc;
                        defaultDecision.ContentFormat = contentFormat;
                        defaultDecision.TriggerKey = triggerKey;
                        defaultDecision.RuleName = "<default>";
                        // The nested default is remembered only when its `nestedDynamicID` is
                        // known in `args.NestedDecisions`. Otherwise the default is served as
                        // plain content.
                        if (elemRule.Attribute("nestedDynamicID") != null && args.NestedDecisions.ContainsKey(elemRule.Attribute("nestedDynamicID")!.Value))
                        {
                            defaultNested = elemRule;
                        }

                        // Without visitor details no rule can be evaluated, so the loop ends at
                        // the first default found. Any `Content` after it is never examined.
                        if (args.VisitorDetails == null)
                        {
                            break;
                        }
                    }
                    else if (isFiltered == false && args.VisitorDetails != null)
                    {
                        // A failure in one rule is logged at the catch below and only that
                        // `Content` is skipped. The loop then continues with the next one.
                        try
                        {
                            var webRule = new WebDecision(elemWebRule);
                            // Data fetch requirements for this rule are checked before the rule is
                            // evaluated.
                            CheckForDataFetchRequirements(args.VisitorDetails, webRule, args.Scorecards, args.WebEvents, args.AgentClient, args.RequestDetails);

                            args.RequestDetails?.AddMetric("Rules", 1);

                            if (await webRule.IsPassedAsync(args.VisitorDetails, args.WebEvents, args.ScorecardResults, args.CurrentUserTime, args.EngagementDecisions).ConfigureAwait(continueOnCapturedContext: false))
                            {
                                // Message details are attached only when a master message exists
                                // and `msgID` parses as an integer. Otherwise `messageDetails` is
                                // cleared, so the events below receive no message details.
                                if (messageDetails != null &&
                                    elemRule.Attribute("msgID") != null &&
                                    int.TryParse(elemRule.Attribute("msgID")!.Value, out int messageID) == true)
                                {
                                    messageDetails.MessageID = messageID;
                                    if (elemRule.Attribute("msgName") != null)
                                    {
                                        messageDetails.MessageName = elemRule.Attribute("msgName")!.Value;
                                    }

                                    // The message window is compared by date only, which makes the
                                    // `continue` skip a passed rule entirely. For example, on the
                                    // 10th a `msgTo` of the 9th skips the rule, while a `msgTo` of
                                    // the 10th keeps it. A `msgFrom` of the 11th also skips it.
                                    if (elemRule.Attribute("msgFrom") != null &&
                                        DateTime.TryParse(elemRule.Attribute("msgFrom")!.Value, out DateTime missionFrom) == true &&
                                        missionFrom.Date > DateTime.Now.Date)
                                    {
                                        continue;
                                    }

                                    if (elemRule.Attribute("msgTo") != null &&
                                        DateTime.TryParse(elemRule.Attribute("msgTo")!.Value, out DateTime missionTo) == true &&
                                        missionTo.Date < DateTime.Now.Date)
                                    {
                                        continue;
                                    }

                                    // Caps how often the message is served, using a shared counter
                                    // in the meta web cache keyed by "cl" plus `MessageStaticID`
                                    // plus `messageID`. With a limit of 100 and a count of 100,
                                    // the rule is skipped and the next `Content` is tried.
                                    if (elemRule.Attribute("msgLimit") != null
                                        && long.TryParse(elemRule.Attribute("msgLimit")!.Value, out long limit) == true)
                                    {
                                        #region check limit and open status of Mission
                                        CacheAccess metaWebCache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
                                        string cappingKey = string.Format("cl{0}{1}", messageDetails.MessageStaticID, messageID.ToString());
                                        if ((await metaWebCache.GetIncrementAsync(cappingKey).ConfigureAwait(false)) >= limit)
                                        {
                                            continue;
                                        }

                                        // Only a master-message request increments the counter.
                                        // Other requests read the cap without using it up.
                                        if (args.IsMasterMessage)
                                        {
                                            await metaWebCache.IncrementAsync(cappingKey, 1).ConfigureAwait(false);
                                        }
                                        #endregion
                                    }

                                    // Marks this message as chosen by a passed rule. The default
                                    // branch sets `DefaultSelected` to true instead.
                                    messageDetails.DefaultSelected = false;
                                    args.Messages.Add(messageDetails);
                                }
                                else
                                {
                                    messageDetails = null;
                                }

                                // Metadata shared by the whole section, such as `ContentName`,
                                // `ContentPath`, the plugin tags and `PublishHistoryID`, is copied
                                // from `defaultDecision`. The index, content, format, trigger and
                                // rule identity come from this `Content` and its rule.
                                var res = new DecisionResult
                                {
                                    ContentName = defaultDecision.ContentName,
                                    Result = index,
                                    ResultContent = resp,
                                    ResultDescription = desc,
                                    ContentFormat = contentFormat,
                                    ContentID = currentContentID,
                                    ContentPath = defaultDecision.ContentPath,
                                    IsCachedContent = false,
                                    IsEmptyResult = false,
                                    DefaultKey = defaultIndex,
                                    PluginTag = defaultDecision.PluginTag,
                                    PluginTagDefault = defaultDecision.PluginTagDefault,
                                    DecisionType = "Rule",
                                    PublishHistoryID = defaultDecision.PublishHistoryID,
                                    TriggerKey = triggerKey,
                                    RuleID = webRule.ID,
                                    RuleName = webRule.Name
                                };

                                // For a nested `Content`, `res` is written to the profile and to
                                // `ParentResults`, but it is never added to `results`. Only what
                                // the nested section returns reaches the caller.
                                if (elemRule.Attribute("nestedDynamicID") != null)
                                {
                                    if (addResultToProfile == true)
                                    {
                                        // `args.RequestDetails` is dereferenced here without a
                                        // null check.
                                        args.VisitorDetails.History.AddDynamicContentResultToProfile(args.PublishID, res, args.RequestDetails.HostDomain);
                                    }

                                    RealtimeEvent msg = new RealtimeEvent
                                    {
                                        EventName = "RealtimeDecision",
                                        ContentID = currentContentID,
                                        EventDetail = index,
                                        VisitorID = args.VisitorID,
                                        DeviceID = args.DeviceID,
                                        DecisionHistoryID = defaultDecision.PublishHistoryID
                                    };
                                    // In this event a non-numeric `PublishID` sets only
                                    // `RequestURL`. The non-nested event below also sets
                                    // `PageReferral`.
                                    if (publishedInstanceID > 0)
                                    {
                                        msg.PagePublishedID = publishedInstanceID;
                                    }
                                    else if (!string.IsNullOrEmpty(args.PublishID))
                                    {
                                        msg.RequestURL = args.PublishID;
                                    }

                                    if (messageDetails != null)
                                    {
                                        messageDetails.SetEventDetails(msg, args.VisitorID);
                                    }

                                    args.Events.Add(msg);

                                    // If the `nestedDynamicID` is not present in
                                    // `NestedDecisions`, the event above is still raised, but this
                                    // `Content` adds no results.
                                    if (args.NestedDecisions.ContainsKey(elemRule.Attribute("nestedDynamicID")!.Value))
                                    {
                                        int resCount = 1;
                                        // The nested section is asked for the remaining slots. For
                                        // example, with `numberOfResults` 5 and 2 results so far,
                                        // `resCount` is 3. If `applyNumberOfResultsNested` is
                                        // false or `numberOfResults` is 1, it asks for just 1.
                                        if (args.ReturnAllRuleResults == false && applyNumberOfResultsNested && (numberOfResults > 1) && numberOfResults > results.Count)
                                        {
                                            resCount = numberOfResults - results.Count;
                                        }

                                        // The parent result is recorded before the nested call is
                                        // made.
                                        args.ParentResults.Add(res);
                                        XElement dynamicContentSectionNested = args.NestedDecisions[elemRule.Attribute("nestedDynamicID")!.Value]!;
                                        // The recursion shares `args`, so nested events, messages
                                        // and profile entries go into the same collections as this
                                        // level's.
                                        var nestedResults = await DetermineResultAsync(
                                                args,
                                                elemRule.Attribute("nestedDynamicID")!.Value,
                                                dynamicContentSectionNested,
                                                resCount,
                                                addEmptyResults,
                                                applyNumberOfResultsNested)
                                            .ConfigureAwait(continueOnCapturedContext: false);
                                        // When `addEmptyResults` is false, placeholder results
                                        // returned by the nested section are filtered out here.
                                        if (nestedResults.Any())
                                        {
                                            if (addEmptyResults == true)
                                            {
                                                results.AddRange(nestedResults);
                                            }
                                            else
                                            {
                                                results.AddRange(nestedResults.Where(r => r.IsEmptyResult == false));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The result is personalised with this `Content`'s `DBA`
                                    // element, and the returned object replaces `res` before it is
                                    // stored.
                                    res = await SetResultDetailsAsync(
                                        args.VisitorID, res, args.VisitorDetails, persString, args.RequestDetails, args.WebEvents).ConfigureAwait(false);
                                    results.Add(res);

                                    if (addResultToProfile == true)
                                    {
                                        args.VisitorDetails.History.AddDynamicContentResultToProfile(args.PublishID, res, args.RequestDetails.HostDomain);
                                    }

                                    RealtimeEvent msg = new RealtimeEvent
                                    {
                                        EventName = "RealtimeDecision",
                                        ContentID = currentContentID,
                                        EventDetail = index,
                                        VisitorID = args.VisitorID,
                                        DeviceID = args.DeviceID,
                                        DecisionHistoryID = res.PublishHistoryID
                                    };
                                    // For a blank `PublishID`, neither the referral nor the URL is
                                    // set, and only a numeric `PublishID` fills `PagePublishedID`.
                                    if (publishedInstanceID > 0)
                                    {
                                        msg.PagePublishedID = publishedInstanceID;
                                    }
                                    else if (!string.IsNullOrWhiteSpace(args.PublishID))
                                    {
                                        msg.PageReferral = args.PublishID;
                                        msg.RequestURL = args.PublishID;
                                    }

                                    if (messageDetails != null)
                                    {
                                        messageDetails.SetEventDetails(msg, args.VisitorID);
                                    }

                                    args.Events.Add(msg);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A rule that throws is logged, and its `Content` contributes nothing
                            // to the results.
                            TraceLogHelper.SendTraceError("Error determining decision result", ex, args.VisitorID, LogLevel.Error, RealtimeLogCategory.Shared);
                        }
                    }
                }

                // Cleared so the next iteration starts from a fresh copy of the master message.
                messageDetails = null;
            }

            // The default is added in two cases. First, when nothing was found and either empty
            // results are wanted or a default `Content` exists. Second, when slots remain or all
            // results are requested, and a default `Content` exists. For example, with
            // `numberOfResults` 3, two rule results and a default present, the default becomes the
            // third result. With no default, no results and `addEmptyResults` true, the empty
            // placeholder built above is returned.
            if ((results.Count == 0 && (addEmptyResults == true || defaultDecision.IsEmptyResult == false))
                || ((args.ReturnAllRuleResults == true || results.Count < numberOfResults)
                    && defaultDecision.IsEmptyResult == false))
            {
                if (addResultToProfile == true)
                {
                    // The null-conditional access matters here because this point can be reached
                    // after the loop stopped at a default with no visitor details.
                    args.VisitorDetails?.History?.AddDynamicContentResultToProfile(args.PublishID, defaultDecision, args.RequestDetails.HostDomain);
                }

                RealtimeEvent msg = new RealtimeEvent
                {
                    EventName = "RealtimeDecision",
                    ContentID = currentContentID,
                    EventDetail = defaultDecision.Result,
                    VisitorID = args.VisitorID,
                    DeviceID = args.DeviceID,
                    DecisionHistoryID = defaultDecision.PublishHistoryID
                };
                if (publishedInstanceID > 0)
                {
                    msg.PagePublishedID = publishedInstanceID;
                }
                else if (!string.IsNullOrEmpty(args.PublishID))
                {
                    msg.RequestURL = args.PublishID;
                }

                // The master message itself, not a copy, is marked as default-selected, added to
                // the messages, and stamped on the default's event.
                if (messageDetailsMaster != null)
                {
                    messageDetailsMaster.DefaultSelected = true;
                    args.Messages.Add(messageDetailsMaster);
                    messageDetailsMaster.SetEventDetails(msg, args.VisitorID);
                }

                args.Events.Add(msg);

                // No rule passed, check whether default rule needs processing
                if (defaultNested != null)
                {
                    // This uses the same remaining-slot calculation as for a nested rule result.
                    int resCount = 1;
                    if (args.ReturnAllRuleResults == false && applyNumberOfResultsNested && (numberOfResults > 1) && numberOfResults > results.Count)
                    {
                        resCount = numberOfResults - results.Count;
                    }

                    // The default is recorded as the parent before its nested section is
                    // evaluated, and it is not itself added to `results`.
                    args.ParentResults.Add(defaultDecision);

                    var nestedResults = await DetermineResultAsync(
                            args,
                            defaultNested.Attribute("nestedDynamicID")!.Value,
                            args.NestedDecisions[defaultNested.Attribute("nestedDynamicID")!.Value]!,
                            resCount,
                            addEmptyResults,
                            applyNumberOfResultsNested)
                        .ConfigureAwait(continueOnCapturedContext: false);
                    if (nestedResults.Any())
                    {
                        if (addEmptyResults == true)
                        {
                            results.AddRange(nestedResults);
                        }
                        else
                        {
                            results.AddRange(nestedResults.Where(r => r.IsEmptyResult == false));
                        }
                    }
                }
                else
                {
                    // The default is personalised with the `DBA` element of the last default
                    // `Content`. That element is null when no default `Content` existed.
                    defaultDecision = await SetResultDetailsAsync(
                        args.VisitorID, defaultDecision, args.VisitorDetails, defaultPersonalizedString, args.RequestDetails, args.WebEvents).ConfigureAwait(false);
                    results.Add(defaultDecision);
                }
            }

            return results;
        }

        /// <summary>
        /// Produces one result whose content is a JSON object mapping each `Content`'s tag to its
        /// chosen value. A passing rule uses the `Content`'s own response, while a failing rule
        /// uses its `Negative` child. Exactly one event is raised for the whole section, with no
        /// `EventDetail`, and no messages are added.
        /// </summary>
        private static async Task<DecisionResult> DetermineTagResultAsync(
            DecisionArgs args,
            string currentContentID,
            XElement elemDynamicContent,
            string defaultIndex,
            bool addEmptyResults = false)
        {
            // The outer handler logs and then rethrows, so errors here reach the caller. The inner
            // handler swallows only failures in the selection-rule preparation.
            try
            {
                try
                {
                    var selectionRuleManager = new DecisionSelectionRuleDefiniton();
                    if (args.VisitorDetails.History != null)
                    {
                        if (args.VisitorDetails.History.SelectionRuleResults == null)
                        {
                            args.VisitorDetails.History.SelectionRuleResults = new List<VisitorSelectionRuleResult>();
                        }

                        args.VisitorDetails.History.SelectionRuleResults.RemoveAll(r =>
                            DateTime.Now.Subtract(r.ResultDate).TotalMinutes >
                            WebConfigurationHelper.Configuration.AppSettings.NoMinsCacheSelectionResults);
                    }

                    foreach (XElement elemRule in elemDynamicContent.Elements("Content"))
                    {
                        var elemWebRule = elemRule.Element("Rule");
                        // Unlike the rule path, there is no `isFiltered` check here, so every rule
                        // registers its needs.
                        if (elemWebRule != null)
                        {
                            var rule = new WebDecision(elemWebRule);
                            rule.IsSelectionRuleDecisionRequired(args.VisitorDetails, selectionRuleManager, args.Scorecards);
                        }
                    }

                    await VisitorRegistrationHelper
                        .CheckForSelectionRuleRequirementsAsync(args.VisitorDetails, selectionRuleManager, args.WebEvents, args.AgentClient, args.RequestDetails).ConfigureAwait(continueOnCapturedContext: false);
                }
                catch (Exception)
                {
                }

                int publishedInstanceID = int.TryParse(args.PublishID, out int outPubID) == true ? outPubID : 0;
                // Created before the loop so that its `PublishHistoryID` can be captured. That
                // captured value is written back at the end and also used on the event.
                DecisionResult result =
                    CreateNewDecisionResult(elemDynamicContent, currentContentID, defaultIndex, "1", false, "Tag");
                int decisionHistoryID = result.PublishHistoryID;

                // Keyed by tag, and the assignment below lets a later `Content` with the same tag
                // overwrite an earlier value. A `Content` with neither `tag` nor `index` gives a
                // null key, which throws, and the outer handler then logs and rethrows.
                var results = new Dictionary<string, JToken>();
                foreach (XElement elemRule in elemDynamicContent.Elements("Content"))
                {
                    string? tag = elemRule.Attribute("tag")?.Value;
                    if (string.IsNullOrEmpty(tag))
                    {
                        // Fallback for v7.0 RTM WebClients
                        tag = elemRule.Attribute("index")?.Value;
                    }

                    // A `Content` without a `Rule`, or one evaluated without visitor details,
                    // never sets this value. Its `resp` is therefore not used, and its tag maps to
                    // null.
                    JToken? selectedRespJson = null;
                    string? selectedResp = elemRule.Attribute("resp")?.Value;
                    XElement contentElement = elemRule;

                    var elemWebRule = elemRule.Element("Rule");

                    if (elemWebRule != null && args.VisitorDetails != null)
                    {
                        try
                        {
                            var webRule = new WebDecision(elemWebRule);
                            CheckForDataFetchRequirements(args.VisitorDetails, webRule, args.Scorecards, args.WebEvents, args.AgentClient, args.RequestDetails);

                            args.RequestDetails?.AddMetric("Rules", 1);

                            // When the rule fails, the `Negative` child supplies the content. If
                            // that child is missing, `contentElement` becomes null and the next
                            // access throws. The catch below logs the error, and the tag maps to
                            // null.
                            if (await webRule.IsPassedAsync(args.VisitorDetails, args.WebEvents, args.ScorecardResults, args.CurrentUserTime, args.EngagementDecisions).ConfigureAwait(continueOnCapturedContext: false) == false)
                            {
                                contentElement = elemRule.Element("Negative")!;
                                selectedResp = contentElement?.Attribute("resp")?.Value;
                            }

                            // A nested section asks for exactly one result and does not propagate
                            // the remaining-count logic.
                            if (contentElement.Attribute("nestedDynamicID") != null)
                            {
                                string nestedDynamicContentID = contentElement.Attribute("nestedDynamicID")!.Value;
                                if (args.NestedDecisions.ContainsKey(nestedDynamicContentID))
                                {
                                    XElement dynamicContentSectionNested =
                                        args.NestedDecisions[nestedDynamicContentID];
                                    var nestedResults = await DetermineResultAsync(
                                            args,
                                            nestedDynamicContentID,
                                            dynamicContentSectionNested,
                                            1,
                                            addEmptyResults,
                                            false)
                                        .ConfigureAwait(continueOnCapturedContext: false);
                                    if (nestedResults.Any())
                                    {
                                        // An object-shaped nested result is used directly as the
                                        // tag's JSON value.
                                        if (nestedResults.First().ResultContent is JObject json)
                                        {
                                            selectedRespJson = json;
                                        }
                                        else
                                        {
                                            selectedResp = nestedResults.First().ResultContent?.ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Only `respFormat` is read here, not `respIsHTML`. An unknown
                                // value again falls back to `TEXT`.
                                DecisionContentFormat contentFormat = DecisionContentFormat.TEXT;
                                if (contentElement.Attribute("respFormat") != null)
                                {
                                    if (Enum.TryParse(contentElement.Attribute("respFormat")!.Value, out contentFormat) ==
                                        false)
                                    {
                                        contentFormat = DecisionContentFormat.TEXT;
                                    }
                                }

                                if (selectedRespJson == null)
                                {
                                    // `resp` is personalised with the chosen element's `DBA` child
                                    // before it is converted to JSON.
                                    selectedResp = await PersonalizeResultContentAsync(
                                        args.VisitorDetails,
                                        selectedResp,
                                        contentElement.Element("DBA"),
                                        contentFormat, args.RequestDetails, args.WebEvents).ConfigureAwait(false);
                                    switch (contentFormat)
                                    {
                                        case DecisionContentFormat.JSON:
                                            // With the JSON format, the text "null" (in any case
                                            // and with surrounding whitespace) becomes a JSON
                                            // null. Other text is parsed, and text that fails to
                                            // parse is kept as a JSON string. For example, " NULL
                                            // " gives null, {"a":1} gives an object, and abc gives
                                            // the string "abc".
                                            if (selectedResp?.Trim().Equals("null", StringComparison.InvariantCultureIgnoreCase) ?? false)
                                            {
                                                // Convert JSON null to Null JSON Object
                                                selectedRespJson = JValue.CreateNull();
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    selectedRespJson = JToken.Parse(selectedResp!);
                                                }
                                                catch (Exception)
                                                {
                                                    // Inject as String if cannot parse
                                                    selectedRespJson = new JValue(selectedResp);
                                                }
                                            }

                                            break;
                                        default:
                                            // Every non-JSON format is stored as a JSON string
                                            // value.
                                            selectedRespJson = new JValue(selectedResp);
                                            break;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceLogHelper.SendTraceError("Error determining decision result", ex, args.VisitorID, LogLevel.Error, RealtimeLogCategory.Shared);
                        }
                    }

                    // Writes this `Content`'s value under its tag, and `selectedRespJson` is reset
                    // so the next `Content` starts from null.
                    results[tag!] = selectedRespJson!;
                    selectedRespJson = null;
                }

                JObject resultContent = new JObject();
                foreach (var keyValuePair in results)
                {
                    resultContent.Add(keyValuePair.Key, keyValuePair.Value);
                }

                // The combined object becomes the result content in the JSON format. It is then
                // passed through `SetResultDetailsAsync` without a personalisation element.
                result.ResultContent = resultContent;
                result.ContentFormat = DecisionContentFormat.JSON;
                result.IsCachedContent = true;
                result.PublishHistoryID = decisionHistoryID;
                result = await SetResultDetailsAsync(args.VisitorID, result, args.VisitorDetails, null, args.RequestDetails, args.WebEvents).ConfigureAwait(false);

                RealtimeEvent msg = new RealtimeEvent
                {
                    EventName = "RealtimeDecision",
                    ContentID = currentContentID,
                    VisitorID = args.VisitorID,
                    DeviceID = args.DeviceID,
                    DecisionHistoryID = decisionHistoryID
                };
                if (publishedInstanceID > 0)
                {
                    msg.PagePublishedID = publishedInstanceID;
                }
                else if (!string.IsNullOrWhiteSpace(args.PublishID))
                {
                    msg.PageReferral = args.PublishID;
                    msg.RequestURL = args.PublishID;
                }

                args.Events.Add(msg);

                return result;
            }
            catch (Exception ex)
            {
                // The error is logged under the label "DetermineRecommendResult", and the same
                // exception is rethrown.
                TraceLogHelper.SendTraceError(ex, "DetermineRecommendResult",
                    args?.VisitorID, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Returns null only when `param` is null. Otherwise it returns a `DatabaseValue` named
        /// `paramName` holding one string per JSONPath match, with arrays flattened one level.
        /// Parse or query errors are logged, and the values gathered so far are kept. For example,
        /// a value of {"a":[1,2]} with path $.a yields "1" and "2".
        /// </summary>
        private static DatabaseValue? EvaluateTableJsonPath(string paramName, WebParameter? param, string jPath)
        {
            try
            {
                DatabaseValue? rm = null;
                if (param != null)
                {
                    JObject? tokenSource = null;
                    // A parameter already flagged as JSON is queried as is. Otherwise only a
                    // string `ValueSingle` is parsed, and `JObject.Parse` requires an object at
                    // the top level. A JSON array string therefore fails to parse, is logged, and
                    // leaves no source.
                    if (param.IsJSON)
                    {
                        // Already JSON, no conversion required
                        tokenSource = param.ValueJSON;
                    }
                    else if(param.ValueSingle != null && param.ValueSingle is string valAsString)
                    {
                        try
                        {
                            tokenSource = JObject.Parse(valAsString);
                        }
                        catch (Exception ex)
                        {
                            TraceLogHelper.SendTraceError(ex, $"Unable to parse JSON parameter '{paramName}'", null, RealtimeLogCategory.Shared);
                        }
                    }

                    // Created even when no source could be built, so a non-null `param` always
                    // produces a value, possibly with an empty list.
                    rm = new DatabaseValue() { AttributeName = paramName } ;
                    if (tokenSource != null)
                    {
                        try
                        {
                            foreach (JToken token in tokenSource.SelectTokens(jPath))
                            {
                                if (token.Type == JTokenType.Array)
                                {
                                    // Each element of a matched array becomes its own value. An
                                    // inner array or object is added as its JSON text.
                                    foreach (JToken item in (JArray)token)
                                    {
                                        rm.AttributeValues.Add(item.ToString());
                                    }
                                }
                                else if (token.Type == JTokenType.Property)
                                {
                                    // For a matched property, its value's text is added rather
                                    // than the property itself.
                                    rm.AttributeValues.Add( ((JProperty)token)?.Value?.ToString()! );
                                }
                                else
                                {
                                    rm.AttributeValues.Add(token.ToString());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceLogHelper.SendTraceError(ex, $"Error running JSONPAth on '{paramName}'. {jPath}", null, RealtimeLogCategory.Shared);
                        }
                    }
                }

                return rm;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
