using System.ComponentModel;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Shared.Configuration.QueueService;
using PelneRex.Shared.Configuration.Security;
using PelneRex.Shared.Configuration.SystemVariables;
using SystemVariablesConfig = PelneRex.Shared.Configuration.Core.SystemVariablesConfig;

namespace PelneRex.Shared.Configuration;

/// <summary>
/// Retrieves the standard configuration sections used throughout the PelneRex platform.
/// </summary>
[Localizable(false)]
public static class ConfigurationSections
{
    /// <summary>
    /// Retrieves the NORTALIA cluster settings.
    /// </summary>
    public static ClusterSettings GetClusterSettings(this IConfiguration config)
    {
        // Get returns null when the section is absent, so a default-constructed instance stands in
        // and callers never receive null.
        var settings = config.GetSection("NORTALIA").Get<ClusterSettings>() ?? new ClusterSettings();
        return settings;
    }

    /// <summary>
    /// Retrieves the NORTALIAExecution settings.
    /// </summary>
    public static ExecutionSettings GetExecutionSettings(this IConfiguration config)
    {
        var settings = config.GetSection("NORTALIAExecution").Get<ExecutionSettings>() ?? new ExecutionSettings();
        return settings;
    }

    /// <summary>
    /// Retrieves the SeedService settings.
    /// </summary>
    public static SeedServiceSettings GetSeedServiceSettings(this IConfiguration config)
    {
        var settings = config.GetSection("SeedService").Get<SeedServiceSettings>() ?? new SeedServiceSettings();
        return settings;
    }

    /// <summary>
    /// Retrieves the NORTALIAClient settings.
    /// </summary>
    public static ClientClusterSettings GetClientClusterSettings(this IConfiguration config)
    {
        var settings = config.GetSection("NORTALIAClient").Get<ClientClusterSettings>() ?? new ClientClusterSettings();
        return settings;
    }

    /// <summary>
    /// Retrieves the CloudIdentity settings.
    /// </summary>
    public static CloudIdentitySettings? GetCloudIdentitySettings(this IConfiguration config)
    {
        // Unlike the sections above, no fallback instance is created here, so callers must handle
        // null when the section is absent.
        var settings = config.GetSection("CloudIdentity").Get<CloudIdentitySettings>();
        return settings;
    }

    /// <summary>
    /// Retrieves the PubSub settings.
    /// </summary>
    public static PubSubSettings? GetPubSubSettings(this IConfiguration config)
    {
        var settings = config.GetSection("PubSub").Get<PubSubSettings>();
        return settings;
    }

    /// <summary>
    /// Retrieves the KeyVault configuration.
    /// </summary>
    public static KeyVaultConfiguration? GetKeyVaultConfiguration(this IConfiguration config)
    {
        var settings = config.GetSection("KeyVault").Get<KeyVaultConfiguration>();
        return settings;
    }

    /// <summary>
    /// Retrieves the InternalQueues config.
    /// </summary>
    public static InternalQueueConfig? GetInternalQueueConfiguration(this IConfiguration config)
    {
        var settings = config.GetSection("InternalQueues").Get<InternalQueueConfig>();
        return settings;
    }

    /// <summary>
    /// Retrieves the Mercury config.
    /// </summary>
    public static MercuryConfig? GetMercuryConfig(this IConfiguration config)
    {
        var settings = config.GetSection("Mercury").Get<MercuryConfig>();
        return settings;
    }

    /// <summary>
    /// Retrieves the InternalCache config.
    /// </summary>
    public static DistributionCacheConfiguration? GetInternalCacheConfig(this IConfiguration config)
    {
        var settings = config.GetSection("InternalCache").Get<DistributionCacheConfiguration>();
        return settings;
    }

    /// <summary>
    /// Retrieves the Authentication configuration.
    /// </summary>
    public static AuthenticationConfiguration? GetAuthenticationConfiguration(this IConfiguration config)
    {
        var settings = config.GetSection("Authentication").Get<AuthenticationConfiguration>();
        return settings;
    }
    
    /// <summary>
    /// Retrieves the operational database connection.
    /// </summary>
    public static string? GetPulseDatabaseConnection(this IConfiguration config)
    {
        // This is the raw value from ConnectionStrings, which may still carry the "PostgreSQL:"
        // prefix; pass it through RemoveLegacyConnectionStringPrefix before handing it to a
        // database driver.
        return config.GetConnectionString("OperationalDatabase");
    }

    /// <summary>
    /// Retrieves the logging database connection.
    /// </summary>
    public static string? GetLoggingDatabaseConnection(this IConfiguration config)
    {
        return config.GetConnectionString("LoggingDatabase");
    }
    
    /// <summary>
    /// Removes any 'PostgreSQL:' prefix from the connection string.
    ///
    /// For Postgresql, Server=127.0.0.1;Port=5432;Database=PlatformLogging;User Id=user;Password=pass;Enlist=true;Connection Idle Lifetime=30
    /// For SQL Server, Server=localhost;Initial Catalog=Pulse;Persist Security Info=False;MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=True;Connection Timeout=30;
    /// </summary>
    public static string? RemoveLegacyConnectionStringPrefix(this string? connectionString)
    {
        if (connectionString?.StartsWith("PostgreSQL:", StringComparison.InvariantCultureIgnoreCase) == true
            && connectionString.Length > 11)
        {
            return connectionString.Substring(11);
        }
        return connectionString;
    }

    /// <summary>
    /// Attempts to determine the operational database provider.
    /// </summary>
    public static OperationalDatabaseTypes GetOperationalDatabaseType(this IConfiguration config)
    {
        // Check connection string for PostgreSQL prefix.
        var connectionString = config.GetConnectionString("OperationalDatabase");
        // The legacy prefix takes precedence over NORTALIA:OperationalDatabaseType, so a prefixed
        // connection string selects PostgreSQL even if the setting names another engine. A missing
        // connection string falls through to the setting.
        if (connectionString?.StartsWith("PostgreSQL:", StringComparison.InvariantCultureIgnoreCase) == true)
        {
            return OperationalDatabaseTypes.PostgreSQL;
        }
        
        // Fall back to explicit database type config.
        var databaseType = config.GetValue<string>("NORTALIA:OperationalDatabaseType", "SQLServer") ?? "SQLServer";
        // This overload of Enum.TryParse is case-sensitive, so a value that differs from a member
        // name only in case is not matched and ends in the SQL Server default below. A numeric
        // string parses to that number whether or not a member defines it.
        if (Enum.TryParse(databaseType, out OperationalDatabaseTypes result))
        {
            return result;
        }

        // Default to SQL Server.
        return OperationalDatabaseTypes.SQLServer;
    }

    /// <summary>
    /// An override for the realtime API URL (typically for local development purposes).
    /// </summary>
    public static string? GetRealtimeApiAddressOverride(this IConfiguration config, string defaultValue = "")
    {
        // The default applies only when the key is absent; a configured value is returned as is.
        var overriden = config.GetValue<string>("RealtimeAPIAddressOverride", defaultValue);
        return overriden;
    }

    /// <summary>
    /// A set of overrides for the realtime API URLs for specified client keys (typically for local development purposes).
    /// </summary>
    public static List<RealtimeApiClientOverride> GetRealtimeApiClientOverrides(this IConfiguration config)
    {
        var overrides = config.GetSection("RealtimeAPIClientOverrides").Get<List<RealtimeApiClientOverride>>();
        // An absent section yields an empty list rather than null.
        return overrides ?? [];
    }
    
    /// <summary>
    /// Retrieves the Plugins configuration.
    /// </summary>
    public static PelneRexPluginConfiguration GetPelneRexPluginConfiguration(this IConfiguration config)
    {
        var settings = config.GetSection("Plugins").Get<PelneRexPluginConfiguration>() ?? new PelneRexPluginConfiguration();
        return settings;
    }

    /// <summary>
    /// Retrieves the ApplicationInsights configuration.
    /// </summary>
    public static ApplicationInsightsConfiguration GetApplicationInsightsConfiguration(this IConfiguration config)
    {
        var settings = config.GetSection("ApplicationInsights").Get<ApplicationInsightsConfiguration>() ?? new ApplicationInsightsConfiguration();
        return settings;
    }

    /// <summary>
    /// Retrieves SystemVariables from the configuration.
    /// </summary>
    public static SystemVariablesConfig GetSystemVariables(this IConfiguration config)
    {
        var settings = config.GetSection("SystemVariables").Get<SystemVariablesConfig>() ?? new SystemVariablesConfig();
        return settings;
    }

    /// <summary>
    /// Reads system variables from the configuration and imports them into the static
    /// system variable list.
    /// </summary>
    /// <param name="services">The service collection being configured.</param>
    /// <param name="configuration">The configuration to read the system variables from.</param>
    public static void AddSystemVariables(this IServiceCollection services, IConfiguration configuration)
    {
        var systemVariables = configuration.GetSystemVariables();
        // The service collection is not changed. The only effect is replacing the process-wide
        // static list, so the last call wins for all consumers.
        SystemVariableList.SystemVariables = systemVariables.Variables;
    }

    /// <summary>
    /// Retrieves the queue service config from the configuration.
    /// </summary>
    public static QueueReaderConfiguration GetQueueServiceConfiguration(this IConfiguration config)
    {
        var settings = config.GetSection("QueueService").Get<QueueReaderConfiguration>() ?? new QueueReaderConfiguration();
        return settings;
    }
}
