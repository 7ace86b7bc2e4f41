/*
 * Turns one XML profile message into a single cached visitor with one device, then hands it to the
 * reader's cache for database and/or file output. ReadMessageAsync reads the root attributes and
 * fixes a registration time that child elements fall back to. It then walks the child elements in
 * a fixed order: decision results, params, param lists, keys, pages, scores, offers and goals.
 * Publish history and channel execution rows are read through a lazily created database context.
 * Those rows and the parsed history metadata are kept in _currentCache, so repeated ids reuse the
 * first lookup instead of querying again.
 */
using System.Text.Json.Nodes;
using System.Xml.Linq;
using PelneRex.Resonance.Process.QueueProcessing.ProfileCache;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache;

/// <summary>
/// Drainer for one queue whose messages are read only as XML; the reader, queue name and update
/// time are passed straight to the base class, which supplies _reader and _internalQueueChannelId.
/// </summary>
internal class ProfileCacheMessageDrainer : MessageDrainerBase<ProfileCacheQueueReader>
{
    /// <summary>
    /// Lookup lists shared by all steps of ReadMessageAsync: publish histories, parsed metadata by
    /// history id, source names by instance id, and channel executions.
    /// </summary>
    private readonly ProfileCacheItems _currentCache = new();
    /// <summary>
    /// Created on first use by GetDbContext and kept for the rest of this drainer's life; the
    /// null-forgiving initializer means it must only be read through GetDbContext.
    /// </summary>
    private ClientOpsContext _dataContext = null!;

    /// <summary>
    /// Adds no state of its own; _currentCache and _dataContext start empty and are filled while
    /// messages are read.
    /// </summary>
    public ProfileCacheMessageDrainer(
        ProfileCacheQueueReader reader,
        string queueName,
        DateTime? queuesUpdated)
        : base(reader, queueName, queuesUpdated)
    {
    }

    /// <summary>
    /// Tells the base class that this drainer has no JSON reading path; only the XElement overload
    /// of ReadMessageAsync is overridden here.
    /// </summary>
    protected override bool SupportsJsonRead => false;

    /// <summary>
    /// Queue kind label handed to the base class for this drainer.
    /// </summary>
    protected override string QueueType => "Realtime Profile";

    /// <summary>
    /// Every database lookup in this class goes through here, so at most one context is opened per
    /// drainer, built from the reader's OperationDatabase connection string.
    /// </summary>
    private ClientOpsContext GetDbContext()
    {
        // The ??= assignment only runs the factory while the field is still null; later calls
        // return the same instance.
        _dataContext ??= ContextHelper.GetClientOpsContext(
            _reader.ConnectionStrings.OperationDatabase,
            false,
            false);
        return _dataContext;
    }

    /// <summary>
    /// Builds the visitor for one message. Any exception is logged and rethrown, so nothing is
    /// queued for output when a step fails partway through.
    /// </summary>
    protected override async Task ReadMessageAsync(XElement elemDetails)
    {
        try
        {
            // Runs before anything else in the message, ahead of every cache lookup below.
            _currentCache.ClearCaches();
            // A message without an id attribute is dropped silently: nothing is built or queued,
            // and no error is raised.
            if (elemDetails.Attribute("id") == null)
            {
                return;
            }

            // The id is used as given, with no format check; any non-null string is accepted.
            var visID = elemDetails.Attribute("id")!.Value;
            // Fallback time when ts is absent or will not parse. It is local time, and every child
            // element without its own d attribute inherits it.
            var regDate = DateTime.Now;
            // DateTime.TryParse uses the current culture, so a ts such as 03/04/2024 can read as
            // March or April depending on the host's settings.
            if (elemDetails.Attribute("ts") != null && DateTime.TryParse(elemDetails.Attribute("ts")!.Value, out var tsHolder))
            {
                regDate = tsHolder;
            }

            // Visitor and device are built fresh for each message. Because of that, every
            // duplicate check below only compares against elements seen earlier in this same
            // message.
            var webVisitor = new CacheVisitor
            {
                VisitorID = visID,
                SessionID = elemDetails.Attribute("sid")?.Value,
                FirstRegister = regDate,
                IsNoTrack = elemDetails.Attribute("notrack")?.Value?.Equals("true", StringComparison.InvariantCultureIgnoreCase) == true,
                LastRegister = regDate
            };

            // A missing or empty devid falls back to the string form of Guid.Empty, so DeviceID is
            // never null or empty.
            var devID = elemDetails.Attribute("devid")?.Value;
            if (string.IsNullOrEmpty(devID))
            {
                devID = Guid.Empty.ToString();
            }

            var webDevice = new CacheDevice
            {
                DeviceID = devID,
                FirstRegister = regDate,
                LastRegister = regDate
            };
            // The device is attached before its fields are filled. All later steps write into this
            // object, which the visitor already holds.
            webVisitor.Devices.Add(webDevice);

            if (elemDetails.Attribute("ip") != null)
            {
                webDevice.IPAddress = elemDetails.Attribute("ip")!.Value;
            }

            if (elemDetails.Attribute("uas") != null)
            {
                webDevice.UserAgentString = elemDetails.Attribute("uas")!.Value;
            }

            // optional attribute to flag individual profile updates that match the publish history ID
            var currentPublishedInstanceID = default(int?);
            // pubInst is read one of two ways. A number becomes the published instance id; any
            // other text becomes the source name.
            var currentSource = string.Empty;
            // For example, pubInst="12" gives id 12 with an empty source, and pubInst="Email"
            // gives no id with source "Email".
            if (elemDetails.Attribute("pubInst") != null)
            {
                if (int.TryParse(elemDetails.Attribute("pubInst")!.Value, out var pubInstID))
                {
                    currentPublishedInstanceID = pubInstID;
                }
                else
                {
                    currentSource = elemDetails.Attribute("pubInst")!.Value;
                }
            }

            // The default source is "API" when no text source was given and the id is absent or 0.
            // So pubInst="0" or no pubInst both give "API", while pubInst="12" leaves the source
            // empty here; it is filled from the history name further down.
            if (string.IsNullOrEmpty(currentSource) &&
                (!currentPublishedInstanceID.HasValue || currentPublishedInstanceID.Value == 0))
            {
                currentSource = "API";
            }

            // Each decisionResult needs a decId that parses as a Guid plus a decRes value;
            // elements failing either test are skipped without error.
            foreach (var elemDecisionResult in elemDetails.Elements("decisionResult"))
            {
                if (elemDecisionResult.Attribute("decId") != null && elemDecisionResult.Attribute("decRes") != null &&
                    Guid.TryParse(elemDecisionResult.Attribute("decId")!.Value, out var decIDOut))
                {
                    var res = elemDecisionResult.Attribute("decRes")!.Value;

                    // optional flag for decisions that are part of an experiment
                    var resultID = default(Guid?);
                    // A resId that is missing or not a Guid leaves resultID null, so the element
                    // falls back to the non-experiment matching rule below.
                    if (elemDecisionResult.Attribute("resId") != null && Guid.TryParse(elemDecisionResult.Attribute("resId")!.Value, out var resIDOut))
                    {
                        resultID = resIDOut;
                    }

                    // Duplicates are found by resId when one is present, otherwise by the pair of
                    // decision id and value. A match is skipped entirely: the first occurrence in
                    // the message wins and is never updated.
                    ProfileDecisionResult? webDecRes =
                        resultID != null ?
                        webDevice.DecisionResults.FirstOrDefault(r => r.ResultID == resultID) :
                        webDevice.DecisionResults.FirstOrDefault(r => r.DecisionID == decIDOut && r.DecisionValue == res);
                    // int.TryParse sets the out value to 0 when parsing fails. A bad histId
                    // therefore acts like a missing one, and the metadata lookup below is skipped.
                    var publishHistoryID = 0;
                    if (elemDecisionResult.Attribute("histId") != null)
                    {
                        int.TryParse(elemDecisionResult.Attribute("histId")!.Value, out publishHistoryID);
                    }
                    if (webDecRes == null)
                    {
                        webDecRes = new ProfileDecisionResult
                        {
                            DecisionID = decIDOut,
                            DecisionValue = res,
                            PublishedPageInstanceID = currentPublishedInstanceID,
                            TS = regDate,
                            ResultID = resultID,
                            Source = currentSource,
                            PublishHistoryID = publishHistoryID
                        };

                        // The impression id is capped at 36 characters; a 40-character iID keeps
                        // only its first 36.
                        var impID = string.Empty;
                        if (elemDecisionResult.Attribute("iID") != null)
                        {
                            impID = elemDecisionResult.Attribute("iID")!.Value;
                        }

                        if (impID.Length > 36)
                        {
                            impID = impID.Substring(0, 36);
                        }

                        webDecRes.ImpressionID = impID;

                        if (elemDecisionResult.Attribute("n") != null)
                        {
                            webDecRes.ContentName = elemDecisionResult.Attribute("n")!.Value;
                        }

                        if (elemDecisionResult.Attribute("cnt") != null)
                        {
                            webDecRes.DecisionContent = elemDecisionResult.Attribute("cnt")!.Value;
                        }

                        // A content path longer than 255 characters is cut to its first 255.
                        if (elemDecisionResult.Attribute("cP") != null)
                        {
                            webDecRes.ContentPath = elemDecisionResult.Attribute("cP")!.Value;
                            if (webDecRes.ContentPath != null && webDecRes.ContentPath.Length > 255)
                            {
                                webDecRes.ContentPath = webDecRes.ContentPath.Substring(0, 255);
                            }
                        }

                        if (elemDecisionResult.Attribute("cF") != null)
                        {
                            webDecRes.ContentFormat = elemDecisionResult.Attribute("cF")!.Value;
                        }

                        if (elemDecisionResult.Attribute("cxN") != null)
                        {
                            webDecRes.ContextName = elemDecisionResult.Attribute("cxN")!.Value;
                        }

                        if (elemDecisionResult.Attribute("slN") != null)
                        {
                            webDecRes.ContextSlotName = elemDecisionResult.Attribute("slN")!.Value;
                        }

                        if (elemDecisionResult.Attribute("dTyp") != null)
                        {
                            webDecRes.DecisionType = elemDecisionResult.Attribute("dTyp")!.Value;
                        }

                        // dfR and exid are set only when they parse as integers; otherwise those
                        // properties keep whatever default the new object has.
                        if (elemDecisionResult.Attribute("dfR") != null && int.TryParse(elemDecisionResult.Attribute("dfR")!.Value, out var dfr))
                        {
                            webDecRes.DefaultResult = dfr;
                        }

                        if (elemDecisionResult.Attribute("exid") != null && int.TryParse(elemDecisionResult.Attribute("exid")!.Value, out var execID))
                        {
                            webDecRes.ChannelExecutionID = execID;
                        }

                        // A numeric cid fills RPContactID. Any other text goes to RPContactIDStr,
                        // so only one of the two is set from a single element.
                        if (elemDecisionResult.Attribute("cid") != null)
                        {
                            if (long.TryParse(elemDecisionResult.Attribute("cid")!.Value, out var rpCID))
                            {
                                webDecRes.RPContactID = rpCID;
                            }
                            else
                            {
                                webDecRes.RPContactIDStr = elemDecisionResult.Attribute("cid")!.Value;
                            }
                        }

                        // Decision values will be in the publish history metadata if possible
                        if (webDecRes.PublishHistoryID > 0)
                        {
                            // Try finding the parsed JSON object in the local cache using the value of the PublishHistoryID
                            JsonObject? jPublishHistoryMeta = null;
                            // Metadata is looked up first in the parsed-JSON list, then in the
                            // cached history rows, and only then in the database. Each level
                            // stores what it finds, so a second decision with the same histId in
                            // this message costs no query and no parse.
                            var jMetaCacheHit = _currentCache.FileMeta.FirstOrDefault(m => m.ID == publishHistoryID);
                            if (jMetaCacheHit == null)
                            {
                                // Try finding the PublishHistory in the cache list
                                var publishHistory = _currentCache.PublishedHistories.FirstOrDefault(h => h.PublishHistory.HistoryID == publishHistoryID)?.PublishHistory;

                                if (publishHistory == null)
                                {
                                    // Try querying the database
                                    publishHistory = GetDbContext().PublishHistory.FirstOrDefault(p => p.HistoryID == publishHistoryID);
                                    // When no database row exists, a placeholder holding only the
                                    // id is cached, so later lookups for that id hit the list
                                    // instead of querying again.
                                    if (publishHistory == null)
                                    {
                                        publishHistory = new op_PublishHistory { HistoryID = publishHistoryID };
                                    }

                                    _currentCache.PublishedHistories.Add(new PublishHistoryItem { PublishHistory = publishHistory });
                                }

                                // Text metadata that is empty, whitespace or not a JSON object
                                // leaves jPublishHistoryMeta null. A parse or cast failure is
                                // swallowed at this point rather than stopping the message.
                                if (!string.IsNullOrWhiteSpace(publishHistory.PublishedMeta))
                                {
                                    try
                                    {
                                        jPublishHistoryMeta = JsonNode.Parse(publishHistory.PublishedMeta)!.AsObject();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                // The entry is added even when the metadata is null, so a history
                                // without usable metadata is neither looked up nor parsed again
                                // for this id.
                                _currentCache.FileMeta.Add(new FileMetaItem { ID = publishHistoryID, FileMeta = jPublishHistoryMeta });
                            }
                            else
                            {
                                jPublishHistoryMeta = jMetaCacheHit.FileMeta;
                            }

                            // If we have a publish history metadata we can extract meta from it
                            if (jPublishHistoryMeta != null)
                            {
                                try
                                {
                                    // The key is "ix" followed by the decision value, so
                                    // decRes="3" reads property "ix3". Only an object value is
                                    // copied to Meta; arrays, strings and numbers are ignored.
                                    if (jPublishHistoryMeta.TryGetPropertyValue("ix" + webDecRes.DecisionValue, out var jResultMeta))
                                    {
                                        if (jResultMeta is JsonObject jObject)
                                        {
                                            webDecRes.Meta = jObject;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // The source name comes from the history name, cached per published
                        // instance id. The history looked up is the one with the instance id, and
                        // the first name found for an instance id is reused for all later
                        // decisions with that id in the message.
                        if (currentPublishedInstanceID != null && currentPublishedInstanceID.Value > 0)
                        {
                            // Uses a cache keyed by instance id that is separate from the metadata
                            // cache, yet it shares the history row list with the decision and page
                            // lookups.
                            var pubSourceCacheHit = _currentCache.PubSourceLookup.FirstOrDefault(p => p.ID == currentPublishedInstanceID.Value);
                            if (pubSourceCacheHit != null)
                            {
                                webDecRes.Source = pubSourceCacheHit.PublishedSource;
                            }
                            else
                            {
                                var pubInstHistoryID = currentPublishedInstanceID.Value;
                                var hist = _currentCache.PublishedHistories.FirstOrDefault(h => h.PublishHistory.HistoryID == pubInstHistoryID)?.PublishHistory;
                                if (hist == null)
                                {
                                    hist = GetDbContext().PublishHistory.FirstOrDefault(p => p.HistoryID == pubInstHistoryID);
                                    if (hist == null)
                                    {
                                        // A missing history row leaves the source as the
                                        // placeholder's Name, whatever that property holds on a
                                        // new object. This replaces any "API" default or text
                                        // source that was set earlier.
                                        hist = new op_PublishHistory { HistoryID = pubInstHistoryID };
                                    }

                                    _currentCache.PublishedHistories.Add(new PublishHistoryItem { PublishHistory = hist });
                                }

                                _currentCache.PubSourceLookup.Add(new PublishedSourceItem
                                {
                                    ID = currentPublishedInstanceID!.Value,
                                    PublishedSource = hist.Name
                                });
                                webDecRes.Source = hist.Name;
                            }
                        }

                        // Only new decisions reach this line; a matched duplicate was skipped
                        // above without being added or changed.
                        webDevice.DecisionResults.Add(webDecRes);
                    }
                }
            }

            // A param needs both n and v. A pair matching an earlier param by name and value,
            // ignoring case, is skipped, but the same name with a different value is added as a
            // second entry.
            foreach (var elemParam in elemDetails.Elements("param"))
            {
                if (elemParam.Attribute("n") != null && elemParam.Attribute("v") != null &&
                    !webDevice.Parameters.Where(webP => webP.Name.Equals(elemParam.Attribute("n")!.Value, StringComparison.InvariantCultureIgnoreCase) && webP.Value.Equals(elemParam.Attribute("v")!.Value, StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    // The param's own d overrides the message time only when it parses; otherwise
                    // regDate is kept.
                    var paramTS = regDate;
                    if (elemParam.Attribute("d") != null && DateTime.TryParse(elemParam.Attribute("d")!.Value, out var paramTSHolder))
                    {
                        paramTS = paramTSHolder;
                    }

                    webDevice.Parameters.Add(new ProfileParameter
                    {
                        Name = elemParam.Attribute("n")!.Value,
                        Value = elemParam.Attribute("v")!.Value,
                        TS = paramTS,
                        IsCollection = false
                    });
                }
            }

            // A paramlist needs an n attribute and at least one v child. Its values are kept in
            // document order, and unlike single params there is no duplicate check, so a repeated
            // list is added again.
            foreach (var elemParamList in elemDetails.Elements("paramlist"))
            {
                if (elemParamList.Attribute("n") != null && elemParamList.Elements("v").Any())
                {
                    var paramTS = regDate;
                    if (elemParamList.Attribute("d") != null && DateTime.TryParse(elemParamList.Attribute("d")!.Value, out var paramTSHolder))
                    {
                        paramTS = paramTSHolder;
                    }

                    webDevice.Parameters.Add(new ProfileParameter { Name = elemParamList.Attribute("n")!.Value, ValueCollection = elemParamList.Elements("v").Select(e => e.Value).ToList(), TS = paramTS, IsCollection = true });
                }
            }

            // Identity keys use the same rule as params: both attributes are required, and an
            // exact name and value repeat, ignoring case, is dropped.
            foreach (var elemKey in elemDetails.Elements("key"))
            {
                if (elemKey.Attribute("n") != null && elemKey.Attribute("v") != null &&
                    !webDevice.IdentityKeys.Where(webP => webP.Name.Equals(elemKey.Attribute("n")!.Value, StringComparison.InvariantCultureIgnoreCase) && webP.Value.Equals(elemKey.Attribute("v")!.Value, StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    webDevice.IdentityKeys.Add(new ProfileKey { Name = elemKey.Attribute("n")!.Value, Value = elemKey.Attribute("v")!.Value });
                }
            }

            // Pages are merged by name, ignoring case. An i that is missing or not a number leaves
            // pubHistID null.
            foreach (var elemPage in elemDetails.Elements("page"))
            {
                if (elemPage.Attribute("n") != null)
                {
                    var pubHistID = default(int?);
                    if (elemPage.Attribute("i") != null && int.TryParse(elemPage.Attribute("i")!.Value, out var pageHistID))
                    {
                        pubHistID = pageHistID;
                    }

                    var visitDate = regDate;
                    if (elemPage.Attribute("d") != null && DateTime.TryParse(elemPage.Attribute("d")!.Value, out var visitTS))
                    {
                        visitDate = visitTS;
                    }

                    var impID = string.Empty;
                    if (elemPage.Attribute("iID") != null)
                    {
                        impID = elemPage.Attribute("iID")!.Value;
                    }

                    if (impID.Length > 36)
                    {
                        impID = impID.Substring(0, 36);
                    }

                    var host = string.Empty;
                    if (elemPage.Attribute("h") != null)
                    {
                        host = elemPage.Attribute("h")!.Value;
                    }

                    // The host is taken only from the first element with a given name; later
                    // repeats never change HostDomain.
                    var webPage = webDevice.PublishedPages.Where(webP => webP.PageName.Equals(elemPage.Attribute("n")!.Value, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (webPage == null)
                    {
                        webPage = new CachePageVisit
                        {
                            PageName = elemPage.Attribute("n")!.Value,
                            HostDomain = host,
                            PublishedPageInstanceID = pubHistID,
                            TS = visitDate,
                            ImpressionID = impID
                        };
                        webDevice.PublishedPages.Add(webPage);
                    }
                    else
                    {
                        // A repeated page keeps the first instance id it was given. It only takes
                        // the new one when it had none, while TS and ImpressionID are always
                        // replaced by the latest element, even with a blank impression id.
                        if (!webPage.PublishedPageInstanceID.HasValue)
                        {
                            webPage.PublishedPageInstanceID = pubHistID;
                            webPage.TS = visitDate;
                            webPage.ImpressionID = impID;
                        }
                        else
                        {
                            webPage.TS = visitDate;
                            webPage.ImpressionID = impID;
                        }
                    }

                    // Page metadata is loaded only for a positive instance id. It uses the same
                    // FileMeta and history caches as the decisions, so a page and a decision that
                    // share an id share one parsed object.
                    if (webPage.PublishedPageInstanceID.HasValue)
                    {
                        if (webPage.PublishedPageInstanceID.Value > 0)
                        {
                            // Try finding the parsed JSON object in the local cache using the value of the PublishHistoryID
                            JsonObject? jPageMeta = null;
                            var jMetaCacheHit = _currentCache.FileMeta.FirstOrDefault(f => f.ID == webPage.PublishedPageInstanceID.Value);
                            if (jMetaCacheHit == null)
                            {
                                // Try finding the PublishHistory in the cache list
                                var publishHistory = _currentCache.PublishedHistories.FirstOrDefault(h => h.PublishHistory.HistoryID == webPage.PublishedPageInstanceID.Value)?.PublishHistory;

                                if (publishHistory == null)
                                {
                                    // Try querying the database
                                    publishHistory = GetDbContext().PublishHistory.FirstOrDefault(p => p.HistoryID == webPage.PublishedPageInstanceID.Value);
                                    if (publishHistory == null)
                                    {
                                        publishHistory = new op_PublishHistory { HistoryID = webPage.PublishedPageInstanceID.Value };
                                    }

                                    _currentCache.PublishedHistories.Add(new PublishHistoryItem { PublishHistory = publishHistory });
                                }

                                if (!string.IsNullOrWhiteSpace(publishHistory.PublishedMeta))
                                {
                                    try
                                    {
                                        jPageMeta = JsonNode.Parse(publishHistory.PublishedMeta)!.AsObject();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                // As with decisions, a null result is cached too, so an id without
                                // metadata is not queried again.
                                _currentCache.FileMeta.Add(new FileMetaItem { ID = webPage.PublishedPageInstanceID.Value, FileMeta = jPageMeta });
                            }
                            else
                            {
                                jPageMeta = jMetaCacheHit.FileMeta;
                            }

                            webPage.Meta = jPageMeta;
                        }
                    }
                }
            }

            // Scores are merged by name, ignoring case. A later element with the same name
            // overwrites the score and TS but keeps the PublishID from the first one.
            foreach (var elemScore in elemDetails.Elements("score"))
            {
                if (elemScore.Attribute("n") != null)
                {
                    string publishID;
                    if (elemScore.Attribute("i") != null)
                    {
                        publishID = elemScore.Attribute("i")!.Value;
                    }
                    else
                    {
                        publishID = string.Empty;
                    }

                    var scoreDate = regDate;
                    if (elemScore.Attribute("d") != null && DateTime.TryParse(elemScore.Attribute("d")!.Value, out var scoreTS))
                    {
                        scoreDate = scoreTS;
                    }

                    // A missing or unparsable s gives a score of 0 rather than skipping the
                    // element, so a bad value can overwrite an earlier good score of the same
                    // name.
                    if (elemScore.Attribute("s") == null ||
                        !double.TryParse(elemScore.Attribute("s")!.Value, out var scoreVal))
                    {
                        scoreVal = 0;
                    }

                    var webScore = webDevice.Scores.Where(webS => webS.Name.Equals(elemScore.Attribute("n")!.Value, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (webScore == null)
                    {
                        webDevice.Scores.Add(new ProfileScore
                        {
                            Name = elemScore.Attribute("n")!.Value,
                            PublishID = publishID,
                            TS = scoreDate,
                            Score = scoreVal
                        });
                    }
                    else
                    {
                        webScore.Score = scoreVal;
                        webScore.TS = scoreDate;
                    }
                }
            }

            // collect offers that have been made. We need this in order to link profile transactions back to the offer that is generating them later.

            foreach (var elemOfferMade in elemDetails.Elements("offer"))
            {
                if (elemOfferMade.Attribute("x") != null)
                {
                    // An offer is kept only when x parses as an integer; c is optional and left
                    // null when missing.
                    if (int.TryParse(elemOfferMade.Attribute("x")!.Value, out var exID))
                    {
                        var rpcID = default(string?);
                        if (elemOfferMade.Attribute("c") != null)
                        {
                            rpcID = elemOfferMade.Attribute("c")!.Value;
                        }
                        var tsReg = regDate;
                        if (elemOfferMade.Attribute("d") != null && DateTime.TryParse(elemOfferMade.Attribute("d")!.Value, out var tsRegHolder))
                        {
                            tsReg = tsRegHolder;
                        }

                        // apply
                        var webOffer = webDevice.Offers.Where(webO => webO.ChannelExecutionID == exID).FirstOrDefault();
                        // Offers are merged by execution id. A repeat only moves TS forward and
                        // keeps the contact id from the first element.
                        if (webOffer == null)
                        {
                            webOffer = new ProfileOffer
                            {
                                ChannelExecutionID = exID,
                                RPContactID = rpcID,
                                TS = tsReg
                            };

                            // attempt to find channel
                            var chex = _currentCache.ChannelExecutions.FirstOrDefault(c => c.ChEx.ChannelExecutionID == exID)?.ChEx;
                            // On a cache miss the channel execution is read from the database. A
                            // missing row is replaced by a placeholder with only the id, so that
                            // id is not queried again in this message.
                            if (chex == null)
                            {
                                // attempt to query channel
                                chex = GetDbContext().ChannelExecutions.FirstOrDefault(c => c.ChannelExecutionID == exID);
                                if (chex == null)
                                {
                                    chex = new ChannelExecution { ChannelExecutionID = exID };
                                }

                                _currentCache.ChannelExecutions.Add(new ChannelExecutionItem { ChEx = chex });
                            }
                            // Channel type and activity name are copied only when the offer is
                            // first created; with a placeholder they take whatever that new object
                            // holds.
                            webOffer.ChannelType = chex.ChannelClassName;
                            webOffer.ActivityName = chex.OfferActivityName;

                            webDevice.Offers.Add(webOffer);
                        }
                        else
                        {
                            webOffer.TS = tsReg;
                        }
                    }
                }
            }

            // Goals follow the same merge rule as pages: matched by name ignoring case, the first
            // instance id kept once one is set, and TS always taken from the latest element.
            foreach (var elemGoal in elemDetails.Elements("goal"))
            {
                if (elemGoal.Attribute("n") != null)
                {
                    var pubHistID = default(int?);
                    if (elemGoal.Attribute("i") != null && int.TryParse(elemGoal.Attribute("i")!.Value, out var pageHistID))
                    {
                        pubHistID = pageHistID;
                    }

                    var goalDate = regDate;
                    if (elemGoal.Attribute("d") != null && DateTime.TryParse(elemGoal.Attribute("d")!.Value, out var goalTS))
                    {
                        goalDate = goalTS;
                    }

                    var webGoal = webDevice.Goals.Where(webG => webG.Name.Equals(elemGoal.Attribute("n")!.Value, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (webGoal == null)
                    {
                        webDevice.Goals.Add(new ProfileGoal
                        {
                            Name = elemGoal.Attribute("n")!.Value,
                            PublishedPageInstanceID = pubHistID,
                            TS = goalDate
                        });
                    }
                    else
                    {
                        if (!webGoal.PublishedPageInstanceID.HasValue)
                        {
                            webGoal.PublishedPageInstanceID = pubHistID;
                            webGoal.TS = goalDate;
                        }
                        else
                        {
                            webGoal.TS = goalDate;
                        }
                    }
                }
            }

            // The two output flags are checked independently, so a visitor can go to the database
            // queue, the file queue, both or neither.
            if (_reader.OutputToDatabase)
            {
                // The base class's internal channel id is passed along with the visitor when it is
                // queued for the database.
                await _reader.Cache.EnqueueVisitorAsync(webVisitor, _internalQueueChannelId);
            }

            if (_reader.OutputToFile)
            {
                _reader.Cache.AddToFileQueue(webVisitor);
            }
        }
        catch (Exception ex)
        {
            // The exception is logged and then rethrown unchanged, so the caller still sees the
            // failure for this message.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
