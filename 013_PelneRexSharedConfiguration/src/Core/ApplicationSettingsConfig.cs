using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Shared.Configuration.Core
{
    /// <summary>
    /// Controls configurable options in the PelneRex core API.
    /// </summary>
    [Localizable(false)]
    public class ApplicationSettingsConfig
    {
        #region Properties

        /// <summary>
        /// True if the API should run in the web-form processor only mode.
        /// In this mode, only the web-form endpoints are exposed, and
        /// all data is kept in memory by the processor.
        /// </summary>
        public bool IsWebFormProcessorOnly { get; set; }

        /// <summary>
        /// Authorization token for node manager.
        /// https://stackoverflow.com/a/44014816
        /// </summary>
        public string NORTALIAAuthToken { get; set; }

        #region Options for embedding realtime

        /// <summary>
        /// The configured client ID for sending OTA messages to.
        /// </summary>
        public Guid NORTALIAClientID { get; set; }

        /// <summary>
        /// The address for the realtime agent to connect to.
        /// </summary>
        public string RealtimeAgentAddress { get; set; }

        /// <summary>
        /// The authorization token to use when sending requests to the realtime agent.
        /// </summary>
        public string RealtimeAgentAuthToken { get; set; }

        /// <summary>
        /// True to host the realtime agent in the same process.
        /// </summary>
        public bool RealtimeAgentInProcessEnabled { get; set; }

        /// <summary>
        /// The path to get the realtime agent from.
        /// </summary>
        public string RealtimeAgentInProcessPath { get; set; }

        /// <summary>
        /// The path to load actual plugins from.
        /// </summary>
        public string PluginAssemblyPath { get; set; }

        #endregion

        #region Realtime Server Cookie Settings

        /// <summary>
        /// True if the realtime server cookie is enabled.
        /// </summary>
        public bool RealtimeServerCookieEnabled { get; set; }

        /// <summary>
        /// True if we should set the http-only flag when using the server cookie.
        /// </summary>
        public bool RealtimeServerCookieHttpOnly { get; set; }

        /// <summary>
        /// The cookie name to use for the realtime server cookie. Defaults to
        /// rg-visitor.
        /// </summary>
        public string RealtimeServerCookieName { get; set; } = "rg-visitor";

        /// <summary>
        /// The cookie domain to use for the realtime server cookie.
        /// </summary>
        public string RealtimeServerCookieDomain { get; set; }

        /// <summary>
        /// The number of days to expire the cookie. Defaults to 60 days
        /// </summary>
        public int RealtimeServerCookieExpires { get; set; } = 60;

        #endregion

        #region Output Caching options

        /// <summary>
        /// If this is true, web form posts will be cached.
        /// </summary>
        public bool CacheWebFormData { get; set; }

        /// <summary>
        /// The number of minutes between page visits before updating the page
        /// visits in the profile.
        /// </summary>
        public int ThresholdBetweenPageVisitsMinutes { get; set; } = 1;

        /// <summary>
        /// The number of minutes between site visits before updating the site
        /// visits in the profile.
        /// </summary>
        public int ThresholdBetweenSiteVisitsMinutes { get; set; } = 120;

        /// <summary>
        /// The number of days to expire cached messages. Normally you want
        /// to have this higher than MessageDaysRecencyInProfile so nothing
        /// is expired if the visitor comes back the next day.
        /// </summary>
        public int MessageDaysExpiry { get; set; } = 30;

        /// <summary>
        /// When a profile is cached, do not store data for the
        /// attributes listed here.
        /// </summary>
        public List<string> CacheOutputExclusions { get; set; } = new List<string>();

        /// <summary>
        /// True to collect the IP address from HTTP headers.
        /// </summary>
        public bool CacheOutputCollectIPAddress { get; set; } = true;

        /// <summary>
        /// The timeout in milliseconds to wait when loading cached output data.
        /// </summary>
        public int CachedAttributeLoadTimeoutMS { get; set; }

        #endregion

        #region Web Events Behaviour

        /// <summary>
        /// The number of days that web events are persisted in tables for before
        /// being purged. Set to -1 to disable this feature.
        /// </summary>
        public int NoDaysPersistWebEvents { get; set; } = 14;

        /// <summary>
        /// The maximum number of WebEventMetadataInstanceEntity instances that
        /// should be created per website.
        /// </summary>
        public int MaxNoEventMetadataInstances { get; set; } = 100;

        /// <summary>
        /// Override for the number of days web events should be kept.
        /// Null to not override the provider default.
        /// </summary>
        public int? EventDaysToPersistOverride { get; set; }

        /// <summary>
        /// True to enable the event listening feature.
        /// </summary>
        public bool EnableEventListening { get; set; }

        #endregion

        #region Selection and Recommendation Caching Behaviour

        /// <summary>
        /// The number of minutes to cache selection and recommendation
        /// results for.
        /// </summary>
        public int NoMinsCacheSelectionResults { get; set; } = 60;

        /// <summary>
        /// The number of minutes to cache recommend aggregation results for.
        /// </summary>
        public int NoMinsCacheRecommendResults { get; set; } = 60;

        #endregion

        /// <summary>
        /// The address of the PelneRex ML service (which usually sits on the same server).
        /// </summary>
        public string PelneRexMLServiceAddress { get; set; }

        /// <summary>
        /// Overrides the client ID for calls made to the PelneRex ML API.
        /// </summary>
        public string PelneRexMLClientID { get; set; }

        /// <summary>
        /// Gets the client ID to use for AML calls.
        /// </summary>
        public string AMLClientID
        {
            // This getter is computed on every read and has no setter, so configuration binding
            // cannot set it. Change PelneRexMLClientID or NORTALIAClientID instead.
            get
            {
                // IsNullOrWhiteSpace treats null, empty and all-space values the same, so a value
                // of only spaces still falls back to NORTALIAClientID rather than being sent as the
                // client ID.
                if (!string.IsNullOrWhiteSpace(this.PelneRexMLClientID))
                {
                    // The override string is returned exactly as configured. It is not parsed or
                    // checked as a Guid, so any non-blank text passes through.
                    return this.PelneRexMLClientID;
                }
                // Guid.ToString() uses the default "D" format: 32 lowercase hex digits in groups
                // of 8-4-4-4-12 separated by hyphens, with no braces, 36 characters in all. If
                // NORTALIAClientID was never set, this returns the all-zero Guid in that format and
                // does not throw. Callers comparing the result with the override should expect
                // that layout.
                return this.NORTALIAClientID.ToString();
            }
        }

        /// <summary>
        /// Overrides the minimum size of the thread pool to start generating
        /// threads earlier. Useful when large amounts of queries will create
        /// a lot of threads at once and boost latency as threads are generated
        /// on demand.
        /// </summary>
        public bool OverrideMinThreadPoolSize { get; set; }

        /// <summary>
        /// The new minimum thread pool size.
        /// </summary>
        public int MinThreadPoolSizeOverride { get; set; } = 200;

        /// <summary>
        /// If this is true, the visitor IP address will be hashed when returned as a result of ID() or global ID($v, true).
        /// This ensures that the raw IP address will not escape via profile API or stored by API clients.
        /// </summary>
        public bool HashVisitorID { get; set; }

        /// <summary>
        /// The maximum number of visitor devices allowed to be merged into a profile.
        /// </summary>
        public int MaxNoVisitorDevicesAllowed { get; set; } = 6;

        /// <summary>
        /// The number of milliseconds to cache web form settings for.
        /// </summary>
        public int WebVisitorCacheDuration { get; set; } = 60;

        /// <summary>
        /// The number of milliseconds to cache decision policy data for.
        /// </summary>
        public int DecisionCacheDuration { get; set; } = 60;

        /// <summary>
        /// The number of seconds to cache local cache values for.
        /// </summary>
        public int EventListeningLocalCacheDuration { get; set; } = 60;

        /// <summary>
        /// True to enable Help Pages in the DecisionAPI.
        /// </summary>
        public bool EnableHelpPages { get; set; }

        /// <summary>
        /// The limit on the number of dates and messages to store in the visitor profile.
        /// </summary>
        public int MessageHistoryProfileRecordLimit { get; set; } = 100;

        /// <summary>
        /// The maximum number of days of information in the visitor profile.
        /// </summary>
        public int MessageHistoryDaysInProfile { get; set; } = 365;

        /// <summary>
        /// A list of parameter to data mapping configs.
        /// </summary>
        public List<ParameterToDataMappingConfig> ParameterToDataMappings { get; set; } = new List<ParameterToDataMappingConfig>();

        /// <summary>
        /// The origins allowed for cross-origin requests.
        /// </summary>
        public string[] CORSOrigins { get; set; } = Array.Empty<string>();

        /// <summary>
        /// If true, profile update checks will be done when saving profiles, ensuring any new data from
        /// python generation is written over things like audience results.
        /// </summary>
        public bool CheckForProfileUpdatesOnSave { get; set; }

        /// <summary>
        /// If true, all profile merges will generate events in the profile history.
        /// </summary>
        public bool EnableProfileMergeEvents { get; set; }

        /// <summary>
        /// If true, decision audit metrics will be written to headers in the web response.
        /// </summary>
        public bool EnableAuditMetricsInHeaders { get; set; }

        /// <summary>
        /// If true, decision audit entries will be annotated with the profile merge.
        /// </summary>
        public bool TrackProfileMergeInSourceProfile { get; set; }

        /// <summary>
        /// True to save the profile after a decision, if any actions were generated.
        /// </summary>
        public bool SaveProfilePostDecisionResponse { get; set; }

        /// <summary>
        /// The query parameter to get the region or language code from in AMP workflows.
        /// </summary>
        public string? RegionLanguageCodeParameter { get; set; }
        #endregion
    }
}
