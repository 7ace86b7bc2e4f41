using System;
using System.Diagnostics;
using System.Net.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Cache;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Shared.Configuration.Security;
using PelneRex.Shared.Security;

namespace PelneRex.Shared
{
    /// <summary>
    /// The process-wide settings and services that the shared code reads. The host fills them at
    /// start: the settings from its configuration through <see cref="Initialize"/>, the services
    /// (cache, queue, user management, logger) by setting them.
    /// </summary>
    public static class AppSettingsConfig
    {
        public static string OperationalDatabase { get; set; }

        public static OperationalDatabaseTypes OperationalDatabaseType { get; set; }

        public static string LoggingDatabase { get; set; }

        /// <summary>
        /// Null until the host has read its cluster settings.
        /// </summary>
        public static ClusterSettings ClusterConfiguration { get; set; }

        public static ExecutionSettings ExecutionConfiguration { get; set; }

        public static SeedServiceSettings SeedServiceConfiguration { get; set; } = new SeedServiceSettings();

        public static CloudIdentitySettings CloudIdentity { get; set; }

        public static MercuryConfig MercurySettings { get; set; }

        public static PelneRexPluginConfiguration Plugins { get; set; } = new PelneRexPluginConfiguration();

        /// <summary>
        /// An address this server uses for every client's realtime API instead of the client's
        /// own (RealtimeAPIAddressOverride); empty when there is none.
        /// </summary>
        public static string RealtimeApiAddressOverride { get; set; } = string.Empty;

        /// <summary>
        /// Realtime API addresses this server uses for the listed clients (RealtimeAPIClientOverrides).
        /// </summary>
        public static System.Collections.Generic.List<RealtimeApiClientOverride> RealtimeApiClientOverrides { get; set; } = new();

        public static string ProcessName { get; set; } = Process.GetCurrentProcess().ProcessName;

        public static ILogger Logger { get; set; }

        public static IInternalCacheService InternalCacheService { get; set; }

        public static IInternalQueueService InternalQueueService { get; set; }

        public static bool IsInternalQueueServiceEnabled => InternalQueueService != null;

        /// <summary>
        /// The pub/sub service event notifications are published to; null when the host has none.
        /// </summary>
        public static PelneRex.Resonance.Web.Shared.PubSub.IPubSubService PubSubService { get; set; }

        public static UserManagementService UserManagementService { get; set; }

        public static IHttpClientFactory HttpClientFactory { get; private set; }

        public static void InitializeHttpClientFactory(IHttpClientFactory httpClientFactory)
        {
            HttpClientFactory = httpClientFactory;
        }

        /// <summary>
        /// Reads the settings from the standard configuration sections.
        /// </summary>
        public static void Initialize(IConfiguration configuration)
        {
            OperationalDatabase = configuration.GetPulseDatabaseConnection().RemoveLegacyConnectionStringPrefix();
            OperationalDatabaseType = configuration.GetOperationalDatabaseType();
            LoggingDatabase = configuration.GetLoggingDatabaseConnection().RemoveLegacyConnectionStringPrefix();
            ClusterConfiguration = configuration.GetClusterSettings();
            ExecutionConfiguration = configuration.GetExecutionSettings();
            SeedServiceConfiguration = configuration.GetSeedServiceSettings();
            CloudIdentity = configuration.GetCloudIdentitySettings();
            MercurySettings = configuration.GetMercuryConfig();
            Plugins = configuration.GetPelneRexPluginConfiguration();
            RealtimeApiAddressOverride = configuration.GetRealtimeApiAddressOverride() ?? string.Empty;
            RealtimeApiClientOverrides = configuration.GetRealtimeApiClientOverrides();
            UserManagementService = new UserManagementService(ClusterConfiguration.UserManagement ?? new UserManagementSettings(), OperationalDatabase);
        }
    }
}
