/*
 * Hosts a realtime agent controller in the same process by loading it at runtime from a separately
 * named assembly, then exposes it through the agent controller and logger interfaces. The
 * constructor reads the RealtimeAPIConfiguration section and, only when the in-process flag is
 * set, creates an agent session by reflection and passes that session into a reflected controller.
 * If loading fails, the failure is logged and the controller field stays null, which IsActivated
 * then reports as false. Every interface member forwards to that single controller, so callers
 * should check IsActivated before using any of them.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.Events;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration.Core;
using System;
using System.Collections.Generic;
using System.Reflection;


namespace PelneRex.Resonance.Web.Shared.Agent
{
    public sealed class InProcessAgentService : IAgentController, IAgentLogger
    {
        /// <summary>
        /// Assigned only in the constructor and null unless both reflected instances were created;
        /// every forwarding method below depends on it.
        /// </summary>
        private readonly IAgentController _agentController;

        public InProcessAgentService(IConfiguration configuration, ILogger<IAgentLogger> logger, IHttpContextAccessor httpContext)
        {
            try
            {
                // GetSection never yields null, but Get returns null when the section has no
                // bindable values, which leaves the service inactive.
                RealtimeConfig _ = configuration.GetSection("RealtimeAPIConfiguration")?.Get<RealtimeConfig>();
                if (_ != null)
                {
                    // Comparing with true treats a missing AppSettings object or an unset flag the
                    // same as false.
                    if (_.AppSettings?.RealtimeAgentInProcessEnabled == true)
                    {
                        if (!string.IsNullOrWhiteSpace(_.AppSettings.RealtimeAgentInProcessPath))
                        {
                            // This resolves the binding service from the current request's
                            // container only when a path is configured, and the returned instance
                            // is not stored; any exception raised here reaches the outer catch and
                            // is rethrown.
                            httpContext.HttpContext.RequestServices.GetService(typeof(IInProcessAgentBindingService));
                        }


                        try
                        {
                            // This loads by simple assembly name. If the assembly cannot be
                            // resolved, Load throws and the inner catch handles it, leaving the
                            // service inactive.
                            Assembly assembly = Assembly.Load("PelneRex.InteractionRealtime.Agent");
                            // A missing AgentConfig section binds to null, and that null is passed
                            // as is to the session constructor.
                            AgentServiceConfig serviceConfig = configuration.GetSection("AgentConfig")?.Get<AgentServiceConfig>();
                            // The session must exist first because it is a constructor argument of
                            // the controller. The true argument makes the type-name match
                            // case-insensitive, and BindingFlags.Default selects a public instance
                            // constructor that takes (configuration, logger, serviceConfig).
                            // CreateInstance returns null if the type name is not found and throws
                            // if no constructor matches.
                            IAgentSession agentSession = (IAgentSession)assembly.CreateInstance("PelneRex.Interaction.RealtimeAgent.Logic.AgentSession",
                                    true,
                                    BindingFlags.Default,
                                    null,
                                    new object[] { configuration, logger, serviceConfig },
                                    null,
                                    null);

                            // The controller receives the same configuration and logger plus the
                            // session created above. If this returns null, IsActivated stays false
                            // even though no exception was logged.
                            this._agentController = (IAgentController)assembly.CreateInstance("PelneRex.Interaction.RealtimeAgent.Controllers.AgentController",
                               true,
                               BindingFlags.Default,
                               null,
                               new object[] { configuration, logger, agentSession },
                               null,
                               null);

                            // This is reached only when neither CreateInstance call threw.
                            TraceLogHelper.SendTraceInformation("The realtime agent is now running in process", LogLevel.Information);
                        }
                        catch (Exception ex)
                        {
                            // The exception is logged at Critical level and also as an error, then
                            // swallowed, so the host keeps starting with the agent inactive
                            // instead of failing construction.
                            TraceLogHelper.SendTraceInformation("Unable to set the in process realtime agent", LogLevel.Critical);
                            TraceLogHelper.SendTraceError(ex, "Error instantiating in process realtime agent");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The outer catch rethrows unchanged. Errors outside the inner try, such as
                // configuration binding or service resolution, therefore reach whoever constructs
                // this service.
                throw;
            }
        }

        

        #region IAgentController
        /// <summary>
        /// This is the only member that is safe to call when loading failed. It turns true only
        /// after the reflected controller reference is assigned.
        /// </summary>
        public bool IsActivated => this._agentController != null;

        public AgentVersion GetVersion()
        {
            // Every forwarding call below dereferences the field directly, so calling one while
            // IsActivated is false throws a NullReferenceException.
            return this._agentController.GetVersion();
        }
        public AgentStatus GetStatus(Guid? clientID)
        {
            return this._agentController.GetStatus(clientID);
        }
        public CALLookupResult GetCALData(Guid clientID, CALLookupRequest request)
        {
            return this._agentController.GetCALData(clientID, request);
        }
        public string GetCachedTable(Guid clientID, Guid attributeCacheID)
        {
            return this._agentController.GetCachedTable(clientID, attributeCacheID);
        }

        public string GetRecommendTable(Guid clientID, Guid modelFileID)
        {
            return this._agentController.GetRecommendTable(clientID, modelFileID);
        }
        public List<RecommenderResult> GetRecommendLookup(Guid clientID, Guid modelFileID, RecommenderLookup lookupValue)
        {
            return this._agentController.GetRecommendLookup(clientID, modelFileID, lookupValue);
        }
        public List<SelectionRuleResult> GetSelectionRuleResults(Guid clientID, SelectionRuleArgs args)
        {
            return this._agentController.GetSelectionRuleResults(clientID, args);
        }

        public string GetProductRecommendationLookup(Guid clientID, ProductRecommendationLookupModel lookup)
        {
            return this._agentController.GetProductRecommendationLookup(clientID, lookup);
        }
        public void UpdateProductRecommendationLookup(Guid clientID, ProductRecommendationLookupModel lookup)
        {
            this._agentController.UpdateProductRecommendationLookup(clientID, lookup);
        }
        public string GetContentDecisionLogicByFile(Guid clientID, Guid fileID)
        {
            return this._agentController.GetContentDecisionLogicByFile(clientID, fileID);
        }

        public string GetContentDecisionLogicByFileAndVariant(Guid clientID, Guid fileID, Guid variantID)
        {
            return this._agentController.GetContentDecisionLogicByFileAndVariant(clientID, fileID, variantID);
        }

        public string GetContentDecisionLogic(Guid clientID, string decisionID)
        {
            return this._agentController.GetContentDecisionLogic(clientID, decisionID);
        }

        public List<EventTrigger> GetEventListeners(Guid clientID, string eventname)
        {
            return this._agentController.GetEventListeners(clientID, eventname);
        }

        public ContextMap GetContentContext(Guid clientID, string context)
        {
            return this._agentController.GetContentContext(clientID, context);
        }
        public string GetWebPageMetadata(Guid clientID, int publishedInstanceID)
        {
            return this._agentController.GetWebPageMetadata(clientID, publishedInstanceID);
        }
        public void DeleteFromCache(Guid clientID, Guid databaseID, string key)
        {
            this._agentController.DeleteFromCache(clientID, databaseID, key);
        }
        public string GetFromCache(Guid clientID, Guid databaseID, string key)
        {
            return this._agentController.GetFromCache(clientID, databaseID, key);
        }
        public Dictionary<string, string> GetMultipleFromCache(Guid clientID, Guid databaseID, List<string> keys)
        {
            return this._agentController.GetMultipleFromCache(clientID, databaseID, keys);
        }
        public long GetIncrement(Guid clientID, Guid databaseID, string key)
        {
            return this._agentController.GetIncrement(clientID, databaseID, key);
        }
        /// <summary>
        /// The default duration of 365 is passed through untouched, and the controller decides its
        /// unit and meaning.
        /// </summary>
        public long Increment(Guid clientID, Guid databaseID, string key, int increment, int duration = 365)
        {
            return this._agentController.Increment(clientID, databaseID, key, increment, duration);
        }
        public bool Initialize(Guid clientID, Guid databaseID)
        {
            return this._agentController.Initialize(clientID, databaseID);
        }
        /// <summary>
        /// Unlike Increment, the increment value here is a long, and it is forwarded without
        /// narrowing.
        /// </summary>
        public long InitializeIncrement(Guid clientID, Guid databaseID, string key, long increment, int duration = 365)
        {
            return this._agentController.InitializeIncrement(clientID, databaseID, key, increment, duration);
        }
        public void Put(Guid clientID, Guid databaseID, CacheObject cacheObject, int duration = 365)
        {
            this._agentController.Put(clientID, databaseID, cacheObject, duration);
        }
        /// <summary>
        /// Both include flags default to false and are forwarded as given, so a caller that needs
        /// profile or history data must ask for it explicitly.
        /// </summary>
        public VisitorCacheObject GetVisitor(Guid clientID, Guid databaseID, string key, bool includeProfile = false, bool includeHistory = false)
        {
            return this._agentController.GetVisitor(clientID, databaseID, key, includeProfile, includeHistory);
        }
        /// <summary>
        /// The same include flags decide which parts of the visitor object the controller stores,
        /// and duration follows the 365 default used by the other cache writers.
        /// </summary>
        public void PutVisitor(Guid clientID, Guid databaseID, VisitorCacheObject visitorDetails, bool includeProfile = false, bool includeHistory = false, int duration = 365)
        {
            this._agentController.PutVisitor(clientID, databaseID, visitorDetails, includeProfile, includeHistory, duration);
        }
        public void DeleteVisitor(Guid clientID, Guid databaseID, string key)
        {
            this._agentController.DeleteVisitor(clientID, databaseID, key);
        }
        public void PutMessageHistory(Guid clientID, Guid databaseID, List<WebMessageCache> messages)
        {
            this._agentController.PutMessageHistory(clientID, databaseID, messages);
        }
        public string GetStatusStats(Guid clientID, Guid databaseID)
        {
            // Like the other forwarding methods, this returns whatever string the loaded
            // controller produces, with no conversion here.
            return this._agentController.GetStatusStats(clientID, databaseID);
        }
        #endregion
    }

}
