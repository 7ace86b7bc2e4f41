/*
 * Declares the agent operations keyed by a client Guid: version and status reporting, lookup and
 * recommendation tables, decision logic and content context, a key/value cache with counters,
 * visitor and message-history storage, and event listeners. Cache and visitor calls also take a
 * database Guid, so each such call names both a client and a database. The interface inherits
 * IAgentLogger, and IInProcessAgentService extends it with an activation flag.
 */
using Microsoft.Extensions.Primitives;
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.Events;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Agent
{
    public interface IAgentController : IAgentLogger
    {
        AgentVersion GetVersion();

        /// <summary>
        /// This is the one method whose client Guid is nullable, so a caller may ask for status
        /// without naming a client.
        /// </summary>
        AgentStatus GetStatus(Guid? clientID);

        CALLookupResult? GetCALData(Guid clientID, CALLookupRequest request);

        string GetCachedTable(Guid clientID, Guid attributeCacheID);
        string GetRecommendTable(Guid clientID, Guid modelFileID);
        List<RecommenderResult> GetRecommendLookup(Guid clientID, Guid modelFileID, RecommenderLookup lookupValue);
        List<SelectionRuleResult>? GetSelectionRuleResults(Guid clientID, SelectionRuleArgs args);

        string GetProductRecommendationLookup(Guid clientID, ProductRecommendationLookupModel lookup);
        void UpdateProductRecommendationLookup(Guid clientID, ProductRecommendationLookupModel lookup);

        //*****************************************************************************
        //Decisioning Functions

        string GetContentDecisionLogicByFile(Guid clientID, Guid fileID);
        string GetContentDecisionLogicByFileAndVariant(Guid clientID, Guid fileID, Guid variantID);

        string GetContentDecisionLogic(Guid clientID, string decisionID);

        ContextMap GetContentContext(Guid clientID, string context);

        string GetWebPageMetadata(Guid clientID, int publishedInstanceID);

        //*****************************************************************************
        //Cache related functions.

        void DeleteFromCache(Guid clientID, Guid databaseID, string key);
        string GetFromCache(Guid clientID, Guid databaseID, string key);
        Dictionary<string, string> GetMultipleFromCache(Guid clientID, Guid databaseID, List<string> keys);
        long GetIncrement(Guid clientID, Guid databaseID, string key);
        /// <summary>
        /// Increment takes an int step, while InitializeIncrement takes a long start value. Both
        /// return the counter as a long, and both share the duration default of 365 with Put and
        /// PutVisitor.
        /// </summary>
        long Increment(Guid clientID, Guid databaseID, string key, int increment, int duration = 365);

        bool Initialize(Guid clientID, Guid databaseID);
        long InitializeIncrement(Guid clientID, Guid databaseID, string key, long increment, int duration = 365);

        void Put(Guid clientID, Guid databaseID, CacheObject cacheObject, int duration = 365);

        /// <summary>
        /// The nullable return lets a lookup come back empty. The includeProfile and includeHistory
        /// flags mirror the same flags on PutVisitor.
        /// </summary>
        VisitorCacheObject? GetVisitor(Guid clientID, Guid databaseID, string key, bool includeProfile = false, bool includeHistory = false);

        void PutVisitor(Guid clientID, Guid databaseID, VisitorCacheObject visitorDetails, bool includeProfile = false, bool includeHistory = false, int duration = 365);
        void DeleteVisitor(Guid clientID, Guid databaseID, string key);

        void PutMessageHistory(Guid clientID, Guid databaseID, List<WebMessageCache> messages);

        string GetStatusStats(Guid clientID, Guid databaseID);

        List<EventTrigger> GetEventListeners(Guid clientID, string eventname);
    }
}
