/*
 * Keeps a visitor's served history and updates it as content is served: pages with per-page
 * content results, offers, decisions with impression counts, selection rule results, goal
 * registrations and messages. The Add methods record single events. Merge folds another history
 * into this one, keyed by page name, channel execution ID, decision ID, rule ID and message
 * identity. The Get methods read stored results back. Lists may be null after deserialization, so
 * the mutators recreate them before use. Serialize and Deserialize map every list to the shared
 * XML or JSON containers with a version stamp, and PrepareToSave trims old messages before
 * persisting.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared;

/// <summary>
/// This class represents the Active Visitor History which is the record of
/// what the visitor has been served along with their visit information.
/// </summary>
public class WebVisitorHistory : WebSerializorBase
{
    public List<WebPageName> Pages { get; set; } = new List<WebPageName>();
    /// <summary>
    /// Time of the previous AddGoalRegisterAsync call. It is the lower bound used when asking the
    /// event wrapper which goals were tracked since then.
    /// </summary>
    public DateTime? LastGoalRegister { get; set; }
    public List<WebGoalRegister> GoalRegisters { get; set; } = new List<WebGoalRegister>();
    public List<WebOffer> Offers { get; set; } = new List<WebOffer>();
    public List<WebMessage> Messages { get; set; } = new List<WebMessage>();
    public DateTime? LastMessageHistoryRefresh { get; set; } = null;
    public List<WebVisitorDecision> Decisions { get; set; } = new List<WebVisitorDecision>();
    public List<VisitorSelectionRuleResult> SelectionRuleResults { get; set; } = new List<VisitorSelectionRuleResult>();

    /// <summary>
    /// Combines another history into this one. visitor must not be null, but any of its lists may
    /// be null and is then skipped. Incoming items are added by reference, so the same objects end
    /// up in both histories.
    /// </summary>
    public void Merge(WebVisitorHistory visitor)
    {
        if (Pages == null)
        {
            Pages = new List<WebPageName>();
        }
        if (visitor.Pages != null)
        {
            foreach (var page in visitor.Pages)
            {
                // Pages match by name, ignoring case. Pages here with blank names never match, so
                // an incoming page is appended whenever no non-blank name equals its name.
                var currentpage = Pages.Where(p => !string.IsNullOrWhiteSpace(p.PageName) && p.PageName.Equals(page.PageName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (currentpage == null)
                {
                    Pages.Add(page);
                }
                else
                {
                    currentpage.Merge(page);
                }
            }
        }

        if (Offers == null)
        {
            Offers = new List<WebOffer>();
        }
        if (visitor.Offers != null)
        {
            foreach (var offer in visitor.Offers)
            {
                // Offers are keyed by channel execution ID only. An incoming duplicate is dropped
                // and the existing offer stays untouched.
                if (!Offers.Where(o => o.ChannelExecutionID == offer.ChannelExecutionID).Any())
                {
                    Offers.Add(offer);
                }
            }
        }

        if (Decisions == null)
        {
            Decisions = new List<WebVisitorDecision>();
        }
        if (visitor.Decisions != null)
        {
            foreach (var dec in visitor.Decisions)
            {
                // Stored decisions with a null DecisionID never match, so incoming decisions that
                // would only match them are appended instead.
                var currentdec = Decisions.FirstOrDefault(d => d.DecisionID != null && d.DecisionID.Equals(dec.DecisionID, StringComparison.InvariantCultureIgnoreCase));
                if (currentdec == null)
                {
                    Decisions.Add(dec);
                }
                else
                {
                    // Update the dynamic content record if history is newer
                    if (currentdec.DecisionDate < dec.DecisionDate)
                    {
                        // When the newer record shows the same result, counts add: 3 stored plus 2
                        // incoming gives 5. Otherwise the count restarts from the incoming count
                        // plus any archived count for that result, and that archive entry is
                        // removed because it is now current.
                        if (currentdec.DecisionResult == dec.DecisionResult)
                        {
                            currentdec.ImpressionCount += dec.ImpressionCount;
                        }
                        else
                        {
                            var currentImpressions = currentdec.ImpressionHistory?.Where(h => h.DecisionResult == dec.DecisionResult).FirstOrDefault();
                            if (currentImpressions != null)
                            {
                                currentdec.ImpressionCount = dec.ImpressionCount + currentImpressions.ImpressionCount;
                                currentdec.ImpressionHistory.Remove(currentImpressions);
                            }
                            else
                            {
                                currentdec.ImpressionCount = dec.ImpressionCount;
                            }
                        }
                        // These fields are overwritten only in the newer-date branch. An incoming
                        // decision with an equal or older DecisionDate leaves the current record
                        // and its history unchanged.
                        currentdec.DecisionDate = dec.DecisionDate;
                        currentdec.DecisionResult = dec.DecisionResult;
                        currentdec.DecisionContent = dec.DecisionContent;
                        currentdec.DecisionName = dec.DecisionName;
                        // Runs after DecisionResult has been replaced, so incoming history is
                        // matched against the updated record. When currentdec.ImpressionHistory is
                        // null, the list is created before the Add below.
                        if (dec.ImpressionHistory != null)
                        {
                            foreach (var item in dec.ImpressionHistory)
                            {
                                var history = currentdec.ImpressionHistory?.Where(h => h.DecisionResult == item.DecisionResult).FirstOrDefault();
                                if (history != null)
                                {
                                    // Archive entries match by result value and their counts are
                                    // summed. For example, archived result 2 with count 4 plus an
                                    // incoming count of 1 becomes 5.
                                    history.ImpressionCount += item.ImpressionCount;
                                    // Don't otherwise update these fields - we want to retain
                                    // whichever record is most recent.
                                    if (history.DecisionDate < item.DecisionDate)
                                    {
                                        history.DecisionDate = item.DecisionDate;
                                        history.DecisionContent = item.DecisionContent;
                                    }
                                }
                                else
                                {
                                    (currentdec.ImpressionHistory ??= new List<DecisionImpressionHistory>()).Add(item);
                                }
                            }
                        }
                    }
                }
            }
        }

        if (SelectionRuleResults == null)
        {
            SelectionRuleResults = new();
        }
        if (visitor.SelectionRuleResults != null)
        {
            // merge rule results in
            foreach (var dec in visitor.SelectionRuleResults)
            {
                // Rule results are keyed by RuleID. The later ResultDate wins, and a tie keeps the
                // current value.
                var currentdec = SelectionRuleResults.FirstOrDefault(d => d.RuleID == dec.RuleID);
                if (currentdec == null)
                {
                    SelectionRuleResults.Add(dec);
                }
                else
                {
                    if (dec.ResultDate > currentdec.ResultDate)
                    {
                        currentdec.ResultDate = dec.ResultDate;
                        currentdec.Result = dec.Result;
                    }
                }
            }
        }

        if (Messages == null)
        {
            Messages = new List<WebMessage>();
        }
        if (visitor.Messages != null)
        {
            foreach (var message in visitor.Messages)
            {
                // Merged messages go through AddMessageHistory, so the same identity, history and
                // record-limit rules apply as for newly served messages.
                AddMessageHistory(message);
            }
        }
    }

    /// <summary>
    /// Drops messages last served more than MessageHistoryDaysInProfile days before the local time
    /// now. With 30 days, anything served before now minus 30 days is removed. Any exception, such
    /// as one from missing configuration, is swallowed.
    /// </summary>
    public void PrepareToSave()
    {
        try
        {
            if (Messages != null)
            {
                Messages.RemoveAll(m => m.LastServed < DateTime.Now.AddDays(-1 * WebConfigurationHelper.Configuration.AppSettings.MessageHistoryDaysInProfile));
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Called after a new message is appended. It acts only when configuration is present and the
    /// message count exceeds MessageHistoryProfileRecordLimit, and a limit of zero or less clears
    /// every message. Exceptions are swallowed.
    /// </summary>
    void ClearExcessMessageHistory()
    {
        try
        {
            if (Messages != null)
            {
                if (WebConfigurationHelper.Configuration?.AppSettings != null && Messages.Count > WebConfigurationHelper.Configuration.AppSettings.MessageHistoryProfileRecordLimit)
                {
                    try
                    {
                        if (WebConfigurationHelper.Configuration.AppSettings.MessageHistoryProfileRecordLimit <= 0)
                        {
                            Messages.Clear();
                        }
                        else
                        {
                            Messages.RemoveAll(m => m.LastServed > Messages[WebConfigurationHelper.Configuration.AppSettings.MessageHistoryProfileRecordLimit - 1].LastServed);
                        }
                    }
                    catch (Exception) { }
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Adds an offer only when none with the same channel execution ID exists. serializedOffer must
    /// be XML whose root holds Value children. Each child's name, id and val attributes become a
    /// WebParameter, and a missing attribute gives an empty string. If anything throws before the
    /// Add, no offer is stored and the exception is swallowed.
    /// </summary>
    public void AddOffer(string chEXID, string serializedOffer, string rpContactID)
    {
        if (Offers == null)
        {
            Offers = new List<WebOffer>();
        }
        if (!Offers.Where(offer => offer.ChannelExecutionID == chEXID).Any())
        {
            try
            {
                WebOffer offer = new WebOffer()
                {
                    ChannelExecutionID = chEXID,
                    RPContactID = rpContactID,
                    DateAdded = DateTime.Now
                };
                var root = XElement.Parse(serializedOffer);
                foreach (var value in root.Elements("Value"))
                {
                    var name = string.Empty;
                    var id = string.Empty;
                    var val = string.Empty;
                    if (value.Attribute("name") != null)
                    { name = value.Attribute("name").Value; }

                    if (value.Attribute("id") != null)
                    { id = value.Attribute("id").Value; }

                    if (value.Attribute("val") != null)
                    { val = value.Attribute("val").Value; }

                    offer.Values.Add(new WebParameter() { ParameterID = id, ParameterName = name, Value = val });
                }

                Offers.Add(offer);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Records which content index was chosen for a smart asset on a page, and does nothing when
    /// Pages is null. A numeric pubID finds the page by published instance ID, otherwise by exact
    /// name. When no page matches, a new one with one visit is added. A non-numeric pubID leaves
    /// pageInstanceID at 0, so such new pages carry instance ID 0.
    /// </summary>
    public void AddDynamicContentResult(string pubID, string contentPublishID, string indexResult, string hostDomain, int contentHistoryID)
    {
        if (Pages != null)
        {
            // Preferentially use the publish ID.
            WebPageName? pageName = null;
            if (int.TryParse(pubID, out int pageInstanceID))
            {
                pageName = Pages.Where(page => page.PublishedInstanceID == pageInstanceID).FirstOrDefault();
            }
            else if (pubID != null)
            {
                // The second clause lets an empty pubID match a page whose name is null or empty.
                // A null pubID skips both lookups, so it always leads to a new page with a null
                // name.
                pageName = Pages.Where(page => page.PageName == pubID || (string.IsNullOrEmpty(page.PageName) && string.IsNullOrEmpty(pubID))).FirstOrDefault();
            }
            if (pageName == null)
            {
                pageName = new WebPageName()
                {
                    DateLastVisited = DateTime.Now,
                    NumberOfVisits = 1,
                    PageName = pubID,
                    PublishedInstanceID = pageInstanceID,
                    HostDomain = hostDomain
                };
                Pages.Add(pageName);
            }
            if (pageName != null)
            {
                if (pageName.DynamicContentLookup == null)
                {
                    pageName.DynamicContentLookup = new List<PageSmartAssetResult>();
                }

                // If the page already holds a result for this contentPublishID, its index and
                // history ID are overwritten in place; otherwise a new entry is appended.
                if (pageName.TryGetSmartAssetResult(contentPublishID, out var currentResult))
                {
                    currentResult.Index = indexResult;
                    currentResult.HistoryID = contentHistoryID;
                }
                else
                {
                    pageName.DynamicContentLookup.Add(new PageSmartAssetResult()
                    {
                        PublishID = contentPublishID,
                        Index = indexResult,
                        HistoryID = contentHistoryID
                    });
                }
                // GetDynamicContentResult compares this date with its time limit for page-scoped
                // lookups.
                pageName.DateLastDecision = DateTime.Now;
            }
        }
    }

    /// <summary>
    /// Records a served decision twice: on the page through AddDynamicContentResult, and in the
    /// page-independent Decisions list read for all-pages lookups. A non-numeric result.Result is
    /// stored as index 0, because TryParse leaves resultIndex at 0.
    /// </summary>
    public void AddDynamicContentResultToProfile(string pubID, DecisionResult result, string hostDomain)
    {
        try
        {
            AddDynamicContentResult(pubID, result.ContentID, result.Result, hostDomain, result.PublishHistoryID);
            if (Decisions == null)
            {
                Decisions = new List<WebVisitorDecision>();
            }
            int resultIndex = 0;
            int.TryParse(result.Result, out resultIndex);
            var currentResult = Decisions.FirstOrDefault(dec => dec.DecisionID == result.ContentID);
            if (currentResult == null)
            {
                currentResult = new WebVisitorDecision()
                {
                    DecisionID = result.ContentID,
                    ImpressionCount = 1,
                    DecisionResult = resultIndex,
                    HistoryID = result.PublishHistoryID
                };
                Decisions.Add(currentResult);
            }
            else
            {
                currentResult.HistoryID = result.PublishHistoryID;
                // The same result was served again, so its count goes up by one. A stored count
                // below 1 is treated as 1, so this serve makes it 2.
                if (currentResult.DecisionResult == resultIndex)
                {
                    if (currentResult.ImpressionCount < 1)
                    {
                        currentResult.ImpressionCount = 2;
                    }
                    else
                    {
                        currentResult.ImpressionCount += 1;
                    }
                }
                else
                {
                    // The result changed. The current result and its count are archived, replacing
                    // any earlier archive entry for that result, and then an archive entry for the
                    // new result is restored. For example, current result 1 with count 3 switching
                    // to result 2, archived with count 4, archives (1, 3) and sets the count to 5.
                    if (currentResult.ImpressionHistory == null)
                    {
                        currentResult.ImpressionHistory = new List<DecisionImpressionHistory>();
                    }
                    currentResult.ImpressionHistory.RemoveAll(h => h.DecisionResult == currentResult.DecisionResult);
                    currentResult.ImpressionHistory.Add(new DecisionImpressionHistory()
                    {
                        DecisionContent = currentResult.DecisionContent,
                        DecisionDate = currentResult.DecisionDate,
                        DecisionResult = currentResult.DecisionResult,
                        ImpressionCount = currentResult.ImpressionCount
                    });
                    currentResult.DecisionResult = resultIndex;
                    var currentHistory = currentResult.ImpressionHistory?.Where(h => h.DecisionResult == resultIndex).FirstOrDefault();
                    if (currentHistory != null)
                    {
                        // A restored count below 1 counts as 1, so the new current count is at
                        // least 2.
                        if (currentHistory.ImpressionCount < 1)
                        {
                            currentHistory.ImpressionCount = 1;
                        }
                        currentResult.ImpressionCount = currentHistory.ImpressionCount + 1;
                        currentResult.ImpressionHistory.Remove(currentHistory);
                    }
                    else
                    {
                        currentResult.ImpressionCount = 1;
                    }
                }
            }
            currentResult.DecisionName = result.ContentName;
            currentResult.DecisionDate = DateTime.Now;
            var decContent = string.Empty;
            // Only a non-blank string of at most 30 characters is kept as DecisionContent;
            // anything else stores an empty string.
            if (result.ResultContent != null && result.ResultContent is string && !string.IsNullOrWhiteSpace((string)result.ResultContent) && ((string)result.ResultContent).Length <= 30)
            {
                decContent = (string)result.ResultContent;
            }
            currentResult.DecisionContent = decContent;
        }
        catch (Exception exception)
        {
            TraceLogHelper.SendTraceError(exception, "Error in AddDynamicContentResultToProfile", null, Logging.RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Returns the stored result index for a content item, or null when none is found, it is too
    /// old, or anything throws. AllPages searches Decisions by content ID regardless of page. Other
    /// contexts look the page up as AddDynamicContentResult does, but without the empty-name match.
    /// A result counts only when its date is after timeLimit, and a null timeLimit accepts any
    /// date.
    /// </summary>
    public string? GetDynamicContentResult(string pubID, string contentPublishID, DateTime? timeLimit, StickyContext stickyContext)
    {
        try
        {
            if (stickyContext == StickyContext.AllPages)
            {
                var currentResult = Decisions.FirstOrDefault(dec => dec.DecisionID == contentPublishID);
                // With no matching decision, a set timeLimit makes the comparison false and falls
                // through to null. A null timeLimit returns null through the null-conditional.
                if (timeLimit == null || currentResult?.DecisionDate > timeLimit)
                {
                    return currentResult?.DecisionResult.ToString();
                }
            }
            else if (Pages != null)
            {
                // Preferentially use the publish ID.
                WebPageName? pageName = null;
                if (int.TryParse(pubID, out int pageInstanceID))
                {
                    pageName = Pages.Where(page => page.PublishedInstanceID == pageInstanceID).FirstOrDefault();
                }
                else if (pubID != null)
                {
                    pageName = Pages.Where(page => page.PageName == pubID).FirstOrDefault();
                }
                if (pageName != null && pageName.DynamicContentLookup != null && pageName.DateLastDecision != null)
                {
                    if (pageName.TryGetSmartAssetResult(contentPublishID, out var result))
                    {
                        // Age is judged by the page's DateLastDecision rather than the asset's own
                        // entry, so a newer decision for any asset on the page keeps every stored
                        // asset result on that page eligible.
                        if (timeLimit == null || pageName.DateLastDecision > timeLimit)
                        {
                            return result.Index;
                        }
                    }
                }
            }
            return null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Registers a goal expected on a content item, expiring goalTimeout minutes from now, and
    /// returns without changes for a null goalName. First it drops expired registrations and any
    /// whose goal name appears among events tracked since the previous call. That cleanup is
    /// skipped when the list was null, and the event check is skipped when there was no previous
    /// call.
    /// </summary>
    public async Task AddGoalRegisterAsync(string pubID, int publishedInstanceID, string goalName, string contentID, WebEventsWrapper eventWrapper, int goalTimeout)
    {
        if (goalName == null)
        {
            return;
        }

        var registerDate = DateTime.Now;
        if (GoalRegisters == null)
        {
            GoalRegisters = new List<WebGoalRegister>();
        }
        else
        {
            GoalRegisters.RemoveAll(g => g.ExpiryDate < DateTime.Now);
            if (LastGoalRegister.HasValue)
            {
                // check if goals are tracked in this visit
                await eventWrapper.LoadEventsAsync().ConfigureAwait(false);
                var trackedGoals = eventWrapper.GetGoals(LastGoalRegister.Value);
                foreach (var goal in trackedGoals)
                {
                    GoalRegisters.RemoveAll(gls => goal.Name != null && goal.Name.Equals(gls.GoalName, StringComparison.InvariantCultureIgnoreCase));
                }
            }
        }
        // Set after the tracked-goal check, so the next call looks only at events after this one.
        LastGoalRegister = registerDate;

        // Look for a goal registered on this content at this location
        // if we find one, update the registered date. This should prevent the same goal from being detected
        // four times in a row if, for instance, an OPTIONS requests was made to resetvisitor every time the focus
        // switched away from the window.
        WebGoalRegister? currentRegister = null;

        // With a positive instance ID, a match needs the goal name (ignoring case), the instance
        // ID, the content ID and the page name. Otherwise the instance ID is ignored.
        if (publishedInstanceID > 0)
        {
            // Preferentially use the publish ID.
            currentRegister = GoalRegisters.Where(reg => goalName.Equals(reg.GoalName, StringComparison.InvariantCultureIgnoreCase)
            && reg.PublishedInstanceID == publishedInstanceID
            && reg.ContentID == contentID
            && pubID == reg.PageName).FirstOrDefault();
        }
        else
        {
            currentRegister = GoalRegisters.Where(reg => goalName.Equals(reg.GoalName, StringComparison.InvariantCultureIgnoreCase)
            && reg.PageName == pubID
            && reg.ContentID == contentID
            && pubID == reg.PageName).FirstOrDefault();
        }
        if (currentRegister == null)
        {
            GoalRegisters.Add(new WebGoalRegister()
            {
                ContentID = contentID,
                DateRegistered = DateTime.Now,
                GoalName = goalName,
                PageName = pubID,
                PublishedInstanceID = publishedInstanceID,
                ExpiryDate = DateTime.Now.AddMinutes(goalTimeout)
            });
        }
        else
        {
            // Refreshing an existing registration extends its expiry instead of adding a second
            // entry.
            currentRegister.DateRegistered = DateTime.Now;
            currentRegister.ExpiryDate = DateTime.Now.AddMinutes(goalTimeout);
        }
    }

    /// <summary>
    /// Messages with a MessageID of 0 or less are ignored. A message is identified by list master
    /// ID plus message ID. A new message is appended and the record limit applied. A known message
    /// is updated only when the incoming LastServed is later, and its previous LastServed moves
    /// into History.
    /// </summary>
    public void AddMessageHistory(WebMessage messageDetails)
    {
        if (messageDetails.MessageID <= 0)
        {
            return;
        }

        if (Messages == null)
        {
            Messages = new List<WebMessage>();
        }
        var exists = this.Messages.FirstOrDefault(msg => msg.MessageListMasterID == messageDetails.MessageListMasterID && msg.MessageID == messageDetails.MessageID);
        if (exists == null)
        {
            Messages.Add(messageDetails);
            ClearExcessMessageHistory();
        }
        else
        {
            if (messageDetails.LastServed > exists.LastServed)
            {
                if (exists.History == null)
                {
                    exists.History = new List<DateTime>();
                }
                else if (exists.History.Count > 99)
                {
                    // Once History holds more than 99 times, it is cut to the 99 most recent, kept
                    // in ascending order, before the previous LastServed is appended. Starting
                    // from at most 100, it therefore holds no more than 100 after the add.
                    exists.History = exists.History.OrderByDescending(t => t).Take(99).OrderBy(t => t).ToList();
                }
                exists.History.Add(exists.LastServed);
                exists.LastServed = messageDetails.LastServed;
                exists.MessageListMasterID = messageDetails.MessageListMasterID;
                exists.MessageListInstanceID = messageDetails.MessageListInstanceID;
                // Blank incoming names never overwrite stored ones, while the list IDs above
                // always take the incoming values.
                if (!string.IsNullOrWhiteSpace(messageDetails.SlotName))
                {
                    exists.SlotName = messageDetails.SlotName;
                }
                if (!string.IsNullOrWhiteSpace(messageDetails.MessageListName))
                {
                    exists.MessageListName = messageDetails.MessageListName;
                }
                if (!string.IsNullOrWhiteSpace(messageDetails.MessageName))
                {
                    exists.MessageName = messageDetails.MessageName;
                }
            }
        }
    }

    /// <summary>
    /// Returns the most recently served message for the given list master and instance IDs, or null
    /// when there is none. Messages must not be null here.
    /// </summary>
    public WebMessage GetLatestMessageHistory(int messageListMasterID, int messageInstanceID)
    {
        return Messages.Where(m => m.MessageListMasterID == messageListMasterID && m.MessageListInstanceID == messageInstanceID).OrderByDescending(m => m.LastServed).FirstOrDefault();
    }

    public override string TypeName
    {
        get { return "VisitorHistory"; }
    }

    /// <summary>
    /// The version stamp v=1 is written unless the JSON target already has a v property, so a
    /// version already set there survives. In JSON mode json must be non-null, or the error is only
    /// logged.
    /// </summary>
    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            if (mode != SerializorMode.JSON || !json.ContainsKey("v"))
            {
                SerializorHelper.AddPropertyInt(elem, json, "v", 1, mode);
            }
            SerializorHelper.AddPropertyDate(elem, json, "lGoalReg", this.LastGoalRegister, mode);
            SerializorHelper.AddPropertyDate(elem, json, "lMHRef", this.LastMessageHistoryRefresh, mode);
            SerializorHelper.AddArray(elem, json, this.Offers, "Offer", "Offers", mode);
            SerializorHelper.AddArray(elem, json, this.Messages, "Message", "Messages", mode);
            SerializorHelper.AddArray(elem, json, this.GoalRegisters, "GoalReg", "GoalRegs", mode);
            SerializorHelper.AddArray(elem, json, this.Pages, "Page", "Pages", mode);
            SerializorHelper.AddArray(elem, json, this.Decisions, "Dec", "Decs", mode);
            SerializorHelper.AddArray(elem, json, this.SelectionRuleResults, "SRR", "SRRs", mode);
        }
        catch (Exception exception)
        {
            TraceLogHelper.SendTraceError(exception, "Error serializing Visitor Profile", null, Logging.RealtimeLogCategory.Shared);
        }
    }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            // A stored version higher than the caller's replaces it, and the result is passed to
            // every array reader. If anything throws, later properties keep their previous values
            // and the error is logged.
            int propVersion = SerializorHelper.GetPropertyInt(elem, json, "v", 0, mode).Value;
            if (propVersion > version)
            {
                version = propVersion;
            }
            this.LastGoalRegister = SerializorHelper.GetPropertyDate(elem, json, "lGoalReg", null, mode);
            this.LastMessageHistoryRefresh = SerializorHelper.GetPropertyDate(elem, json, "lMHRef", null, mode);
            this.Pages = SerializorHelper.GetArray<WebPageName>(elem, json, "Page", "Pages", mode, version);
            this.Offers = SerializorHelper.GetArray<WebOffer>(elem, json, "Offer", "Offers", mode, version);
            this.Messages = SerializorHelper.GetArray<WebMessage>(elem, json, "Message", "Messages", mode, version);
            this.GoalRegisters = SerializorHelper.GetArray<WebGoalRegister>(elem, json, "GoalReg", "GoalRegs", mode, version);
            this.Decisions = SerializorHelper.GetArray<WebVisitorDecision>(elem, json, "Dec", "Decs", mode, version);
            this.SelectionRuleResults = SerializorHelper.GetArray<VisitorSelectionRuleResult>(elem, json, "SRR", "SRRs", mode, version);
        }
        catch (Exception exception)
        {
            TraceLogHelper.SendTraceError(exception, "Error deserializing VisitorKey", null, Logging.RealtimeLogCategory.Shared);
        }
    }

    public JObject GetJSON()
    {
        // Builds a fresh JSON object. The XML element argument is null because only JSON mode is
        // used.
        JObject result = new JObject();
        this.Serialize(null, result, SerializorMode.JSON);
        return result;
    }
}
