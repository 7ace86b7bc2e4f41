/*
 * Holds the web layer's application settings, with defaults set in the constructor that stay in
 * effect for any property not assigned afterwards. Collection properties start empty rather than
 * null, so they can be enumerated without a null check. In the code shown, MessageDaysExpiry is
 * read by the recommendation helper as the expiry given to queued recommendation messages.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class ApplicationSettingsConfig
    {
        public ApplicationSettingsConfig()
        {
            ThresholdBetweenPageVisitsMinutes = 1;
            ThresholdBetweenSiteVisitsMinutes = 120;
            // The default of 30 is passed to WebQueueAccess.SendMessage for each queued
            // recommendation message.
            MessageDaysExpiry = 30;
            CacheWebFormData = false;
            CachedAttributeLoadTimeoutMS = 0;
            EnableHelpPages = false;
            NoDaysPersistWebEvents = 14;
            MaxNoEventMetadataInstances = 100;
            OverrideMinThreadPoolSize = false;
            MinThreadPoolSizeOverride = 200;
            NoMinsCacheSelectionResults = 60;
            NoMinsCacheRecommendResults = 60;
            ParameterToDataMappings = new List<ParameterToDataMappingConfig>();
            HashVisitorID = false;
            CacheOutputExclusions = new List<string>();
            CacheOutputCollectIPAddress = true;
            CheckForProfileUpdatesOnSave = false;
            MessageHistoryProfileRecordLimit = 100;
            MessageHistoryDaysInProfile = 365;
            // The realtime cookie starts disabled, with name rg-visitor and an expiry value of 60.
            // RealtimeServerCookieHttpOnly and RealtimeServerCookieDomain get no default, so they
            // stay false and null.
            RealtimeServerCookieEnabled = false;
            RealtimeServerCookieName = "rg-visitor";
            RealtimeServerCookieExpires = 60;
            // Starts as an empty array rather than null.
            CORSOrigins = new string[] { };
            RealtimeAgentInProcessEnabled = false;
            SaveProfilePostDecisionResponse = false;
            EnableProfileMergeEvents = false;
            TrackProfileMergeInSourceProfile = false;
            EnableAuditMetricsInHeaders = false;
            DecisionCacheDuration = 60;
            WebVisitorCacheDuration = 0;
            // Nullable, unlike the other numeric settings, so a missing override can be told apart
            // from a set value.
            EventDaysToPersistOverride = null;
        }

        /// <summary>
        /// This property and the other token and address strings get no default, so they stay null
        /// until assigned.
        /// </summary>
        public string NORTALIAAuthToken { get; set; }

        public Guid NORTALIAClientID { get; set; }

        public string RealtimeAgentAddress { get; set; }

        public string RealtimeAgentAuthToken { get; set; }

        public bool RealtimeAgentInProcessEnabled { get; set; }

        public bool RealtimeServerCookieEnabled { get; set; }

        public bool RealtimeServerCookieHttpOnly { get; set; }

        public string RealtimeServerCookieName { get; set; }

        public int RealtimeServerCookieExpires { get; set; }

        public string RealtimeServerCookieDomain { get; set; }

        public int ThresholdBetweenPageVisitsMinutes { get; set; }

        public int ThresholdBetweenSiteVisitsMinutes { get; set; }

        public int MessageDaysExpiry { get; set; }

        public List<string> CacheOutputExclusions { get; set; }

        public bool CacheOutputCollectIPAddress { get; set; }

        public bool CacheWebFormData { get; set; }

        public int CachedAttributeLoadTimeoutMS { get; set; }

        public bool EnableHelpPages { get; set; }

        public int NoDaysPersistWebEvents { get; set; }

        public int MaxNoEventMetadataInstances { get; set; }

        public int NoMinsCacheSelectionResults { get; set; }

        public int NoMinsCacheRecommendResults { get; set; }

        public string PelneRexMLServiceAddress { get; set; }

        public bool OverrideMinThreadPoolSize { get; set; }

        public int MinThreadPoolSizeOverride { get; set; }

        public bool HashVisitorID { get; set; }

        public bool CheckForProfileUpdatesOnSave { get; set; }

        public int MessageHistoryProfileRecordLimit { get; set; }

        public int MessageHistoryDaysInProfile { get; set; }

        public bool EnableProfileMergeEvents { get; set; }

        public bool EnableAuditMetricsInHeaders { get; set; }

        public bool TrackProfileMergeInSourceProfile { get; set; }

        public bool SaveProfilePostDecisionResponse { get; set; }

        public List<ParameterToDataMappingConfig> ParameterToDataMappings { get; set; }

        public string[] CORSOrigins { get; set; }

        public int DecisionCacheDuration { get; set; }

        public int WebVisitorCacheDuration { get; set; }

        public int? EventDaysToPersistOverride { get; set; }
    }
}
