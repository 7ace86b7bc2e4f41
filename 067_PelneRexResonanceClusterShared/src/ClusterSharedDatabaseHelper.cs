/*
 * Builds provider-specific connection strings from stored connection parameters, and picks the
 * installer, validator and client plugin settings that match the configured operational database
 * type. GetConnectionString is the main path: an agent setting short-circuits everything,
 * otherwise the optional suffix is folded into the database name and a switch on the provider
 * assembles the key=value text. The sys-admin overloads gather parameters and pass them to an
 * IOpsDatabaseInstallAid obtained from the type-keyed factories at the end. Those factories return
 * a new PostgreSQL object only for PostgreSQL and a SQL Server object for every other value, and
 * keep no shared state.
 */
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;
using System.ComponentModel;
using System.Text;

namespace PelneRex.Resonance.ClusterShared;

[System.ComponentModel.Localizable(false)]
public static class ClusterSharedDatabaseHelper
{
    /// <summary>
    /// Returns a connection string for the provider in the parameters, or an empty string for any
    /// provider the switch does not list. The suffix changes the database name only for the
    /// providers that read the local databaseName, namely SQL Server, Azure SQL and Snowflake.
    /// </summary>
    public static string GetConnectionString(
        this DatabaseConnectionParameters connectionParameters,
        string? databaseNameSuffix = null)
    {
        // The agent string ignores Provider and databaseNameSuffix entirely, taking server,
        // database and authentication from AgentSettings; a null AgentSettings falls back to a
        // default-constructed instance.
        if (connectionParameters.UseDatabaseAgent)
        {
            var settings = connectionParameters.AgentSettings ?? new DatabaseAgentConnectionSettings();

            var sb = new StringBuilder(128);
            sb.Append($"server={settings.Server};database={settings.Database};usessl={settings.UseSSL};authmode={settings.Mode.ToString()};");
            // Token mode emits only the token; every other mode emits the client id, secret and
            // auth server URL instead.
            if (settings.Mode == DatabaseAgent.AuthenticationMode.Token)
            {
                sb.Append($"token={settings.Token};");
            }
            else
            {
                sb.Append($"clientid={settings.ClientID};clientsecret={settings.ClientSecret};authserverurl={settings.AuthServerURL};");
            }

            // The encryptkey and fetchsize keys are appended only when a value is set, so an unset
            // value leaves its key out rather than writing it blank.
            if (!string.IsNullOrWhiteSpace(settings.EncryptionKey))
            {
                sb.Append($"encryptkey={settings.EncryptionKey};");
            }

            if (settings.FetchSize != null)
            {
                sb.Append($"fetchsize={settings.FetchSize.Value};");
            }

            return sb.ToString();
        }

        var databaseName = connectionParameters.DatabaseName;
        // Spaces in the suffix become underscores; for example DatabaseName "Ops" with suffix
        // "East Region" yields "Ops_East_Region". A null or empty suffix leaves the name
        // unchanged.
        if (!string.IsNullOrEmpty(databaseNameSuffix))
        {
            databaseName = databaseName + "_" + databaseNameSuffix.Replace(' ', '_');
        }

        switch (connectionParameters.Provider)
        {
            case DatabaseProvider.SQLServer:
                // A missing SQLServerSettings falls back to a default-constructed instance, so
                // Encrypt and TrustServerCertificate take that type's defaults. Both SQL Server
                // forms fix the retry count at 3 and the retry interval at 10.
                var sqlServerSettings = connectionParameters.SQLServerSettings ?? new SQLServerSettings();
                if (connectionParameters.IsUsingCredentials)
                {
                    return $"Server={connectionParameters.Server};Database={databaseName};UID={connectionParameters.Username};" +
                       $"PWD={connectionParameters.Password};"
                       + $"Encrypt={sqlServerSettings.Encrypt};TrustServerCertificate={sqlServerSettings.TrustServerCertificate};ConnectRetryCount=3;ConnectRetryInterval=10";
                }
                // Without credentials the string switches to integrated security and carries no
                // user or password.
                return $"Data Source={connectionParameters.Server};Initial Catalog={databaseName}" +
                    $";Integrated Security=True;" +
                    $"Encrypt={sqlServerSettings.Encrypt};TrustServerCertificate={sqlServerSettings.TrustServerCertificate};ConnectRetryCount=3;ConnectRetryInterval=10";
            case DatabaseProvider.AzureSQLDatabase:
                var azureSqlServerSettings = connectionParameters.SQLServerSettings ?? new SQLServerSettings();
                if (connectionParameters.IsUsingCredentials)
                {
                    // The credentials form turns off trusted connection and sets Connection
                    // Timeout=0.
                    return $"Server={connectionParameters.Server};" +
                       $"Database={databaseName};" +
                       $"User ID={connectionParameters.Username};" +
                       $"Password={connectionParameters.Password};" +
                       $"Trusted_Connection=False;" +
                       $"Encrypt={azureSqlServerSettings.Encrypt};" +
                       "Connection Timeout=0;" +
                       "ConnectRetryCount=3;" +
                       "ConnectRetryInterval=10;" +
                       $"TrustServerCertificate={azureSqlServerSettings.TrustServerCertificate}";
                }
                // Without credentials the Authentication keyword carries the configured mode, and
                // falls back to managed identity when that setting is blank.
                var authenticationMode = azureSqlServerSettings.AzureSQLAuthentication;
                if (string.IsNullOrWhiteSpace(authenticationMode))
                {
                    authenticationMode = "Active Directory Managed Identity";
                }
                return $"Server={connectionParameters.Server};Database={databaseName};Encrypt={azureSqlServerSettings.Encrypt};Authentication={authenticationMode};" +
                    $"ConnectRetryCount=3;ConnectRetryInterval=10;TrustServerCertificate={azureSqlServerSettings.TrustServerCertificate}";
            case DatabaseProvider.Vertica:
                // The Vertica string names only the server and credentials; it includes no
                // database name.
                return $"Data Source={connectionParameters.Server};" +
                    $"User ID={connectionParameters.Username};" +
                    $"Password={connectionParameters.Password}";
            case DatabaseProvider.ODBC:
            case DatabaseProvider.NetezzaODBC:
            case DatabaseProvider.DB2ODBC:
                // All three ODBC variants rely only on the DSN, so server, database and
                // credentials are not written.
                return $"DSN={connectionParameters.DSN}";
            case DatabaseProvider.Snowflake:
                var snowflakeParameters = new List<KeyValuePair<string, string>>();
                // The literal "[Please specify]", compared case-insensitively, counts as unset, so
                // Host is emitted only for a real value.
                if (!string.IsNullOrWhiteSpace(connectionParameters.HostName) && !string.Equals(connectionParameters.HostName, "[Please specify]", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Must replace underscore with dash. snowflake complains about this: https://stackoverflow.com/questions/49483741/snowflake-the-given-host-is-not-valid
                    var ihostname = connectionParameters.HostName;
                    // Only the first dot-separated label is altered, and a host without a dot
                    // passes through untouched; for example "my_acct.eu-west-1" becomes
                    // "my-acct.eu-west-1". Because empty entries are dropped before rejoining,
                    // "a..b" comes back as "a.b".
                    if (!string.IsNullOrWhiteSpace(ihostname) && ihostname.Contains('.'))
                    {
                        var ihostnameParts = ihostname.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                        if (ihostnameParts.Length > 1)
                        {
                            var ihostnameSubPart = ihostnameParts[0];
                            if (!string.IsNullOrWhiteSpace(ihostnameSubPart) && ihostnameSubPart.Contains('_'))
                            {
                                ihostnameParts[0] = ihostnameSubPart.Replace("_", "-");
                            }
                        }
                        ihostname = string.Join(".", ihostnameParts);
                    }
                    snowflakeParameters.Add(new KeyValuePair<string, string>("Host", ihostname));
                }
                snowflakeParameters.Add(new KeyValuePair<string, string>("Account", connectionParameters.AccountName));
                snowflakeParameters.Add(new KeyValuePair<string, string>("User", connectionParameters.Username));
                // Password authentication writes the password. Key-pair authentication instead
                // writes the snowflake_jwt authenticator with the key file and its password; a
                // blank or placeholder value becomes an empty string, but its key is still
                // emitted.
                if (!connectionParameters.UseRSAKeyPairAuthentication)
                {
                    snowflakeParameters.Add(new KeyValuePair<string, string>("Password", connectionParameters.Password));
                }
                else
                {
                    var privateKeyFilePath = string.Empty;
                    var privateKeyPassword = string.Empty;
                    if (!string.IsNullOrWhiteSpace(connectionParameters.PrivateKeyFilePath) && !string.Equals(connectionParameters.PrivateKeyFilePath, "[Please specify]", StringComparison.InvariantCultureIgnoreCase))
                    {
                        privateKeyFilePath = connectionParameters.PrivateKeyFilePath;
                    }
                    if (!string.IsNullOrWhiteSpace(connectionParameters.PrivateKeyPassword) && !string.Equals(connectionParameters.PrivateKeyPassword, "[Please specify]", StringComparison.InvariantCultureIgnoreCase))
                    {
                        privateKeyPassword = connectionParameters.PrivateKeyPassword;
                    }
                    snowflakeParameters.Add(new KeyValuePair<string, string>("AUTHENTICATOR", "snowflake_jwt"));
                    snowflakeParameters.Add(new KeyValuePair<string, string>("PRIVATE_KEY_FILE", privateKeyFilePath));
                    snowflakeParameters.Add(new KeyValuePair<string, string>("PRIVATE_KEY_PWD", privateKeyPassword));
                }
                // Db uses the suffixed name. The pairs are joined with semicolons, with no
                // trailing one.
                snowflakeParameters.Add(new KeyValuePair<string, string>("Db", databaseName));
                return string.Join(";", snowflakeParameters.Select(x => $"{x.Key}={x.Value}").ToArray());
            case DatabaseProvider.Oracle:
                var oracleSettings = connectionParameters.OracleConnectionSettings ?? new OracleConnectionSettings();
                var connectionDatabaseValue = connectionParameters.Server; // the new default is using TNS. Example "data source=exampleinstance:1521/examplesid;Integrated Security=SSPI"
                // With no Server, DatabaseName alone is used. With both set they form
                // "//server/name", so Server "dbhost:1521" and DatabaseName "ORCL" give
                // "//dbhost:1521/ORCL". With only Server set, Server is used as is.
                if (string.IsNullOrEmpty(connectionParameters.Server))
                {
                    connectionDatabaseValue = connectionParameters.DatabaseName;
                }
                else if (!string.IsNullOrEmpty(connectionParameters.DatabaseName))
                {
                    connectionDatabaseValue = $"//{connectionParameters.Server}/{connectionParameters.DatabaseName}";
                }

                // When TNS names are in use, Server overrides everything computed above, even if
                // DatabaseName is set.
                if (oracleSettings.IsTnsNameUsed)
                {
                    connectionDatabaseValue = connectionParameters.Server;
                }

                var optionalParams = string.Empty;
                // Load balancing is appended after either authentication form, as a trailing
                // ";Load Balancing=true".
                if (oracleSettings.IsLoadBalancingEnabled)
                {
                    optionalParams = ";Load Balancing=true";
                }
                if (connectionParameters.IsUsingCredentials)
                {
                    return $"data source={connectionDatabaseValue};user id={connectionParameters.Username};password={connectionParameters.Password}{optionalParams}";
                }
                else
                {
                    return $"data source={connectionDatabaseValue};Integrated Security=SSPI{optionalParams}";
                }
            case DatabaseProvider.PostgreSQL:
            case DatabaseProvider.AWSRedshift:
            case DatabaseProvider.GoogleBigQuery:
            case DatabaseProvider.YugaByteDB:
                // Server may carry a port after a colon; for example "pg1:6543" yields host "pg1"
                // and port "6543". A value with more than one colon splits into more than two
                // parts, so it is kept whole and no port is set.
                var serverName = connectionParameters.Server;
                var port = string.Empty;
                if (!string.IsNullOrEmpty(connectionParameters.Server)
                    && connectionParameters.Server.Contains(':'))
                {
                    var serverSplit = connectionParameters.Server.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    if (serverSplit.Length == 2)
                    {
                        port = serverSplit[1];
                        serverName = serverSplit[0];
                    }
                }
                // YugaByte and BigQuery default to port 5432. Plain PostgreSQL gets no default, so
                // a Server without a port produces an empty Port= value.
                if ((connectionParameters.Provider == DatabaseProvider.YugaByteDB
                    || connectionParameters.Provider == DatabaseProvider.GoogleBigQuery) 
                    && string.IsNullOrEmpty(port))
                {
                    port = "5432";
                }
                else if (connectionParameters.Provider == DatabaseProvider.AWSRedshift
                    && string.IsNullOrEmpty(port))
                {
                    // For Redshift with no port in Server, the host comes from HostName instead,
                    // and the port defaults to 5439 unless HostName carries one, which is parsed
                    // the same way. A Redshift Server that already includes a port keeps using
                    // Server.
                    port = "5439";
                    serverName = connectionParameters.HostName;
                    if (!string.IsNullOrWhiteSpace(serverName) && serverName.Contains(':'))
                    {
                        var serverSplit = serverName.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                        if (serverSplit.Length == 2)
                        {
                            port = serverSplit[1];
                            serverName = serverSplit[0];
                        }
                    }
                }
                // All four providers use DatabaseName without the suffix. Redshift forces
                // SslMode=VerifyFull, BigQuery writes no SSL mode, and PostgreSQL and YugaByte map
                // IsSslModeEnabled to Require or Disable.
                switch (connectionParameters.Provider)
                {
                    case DatabaseProvider.AWSRedshift:
                        return $"Host={serverName};Database={connectionParameters.DatabaseName};Port={port};User Id={connectionParameters.Username};Password={connectionParameters.Password};SslMode=VerifyFull";
                    case DatabaseProvider.GoogleBigQuery:
                        return $"Host={serverName};Database={connectionParameters.DatabaseName};Port={port};Username={connectionParameters.Username};Password={connectionParameters.Password}";
                    default:
                        return $"Server={serverName};Database={connectionParameters.DatabaseName};Port={port};User Id={connectionParameters.Username};Password={connectionParameters.Password};SslMode={(connectionParameters.IsSslModeEnabled ? "Require" : "Disable")}";
                }
            case DatabaseProvider.ExternalStorageViaPlugin:
                // Plugin-backed storage returns the stored ConnectionConfiguration verbatim; the
                // null-forgiving operator only silences the compiler and adds no null check.
                return connectionParameters.ConnectionConfiguration!;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Builds the sys-admin string for the operational database. It chooses the installer by
    /// CoreDatabaseType and passes isInteractionDB as false, along with the deployment's suffix, or
    /// null when DeploymentSettings is absent.
    /// </summary>
    public static string GetSysAdminClusterConnectionString(this ConfigurationParameters configurationParameters, string pulseDBName)
    {
        var target = configurationParameters.OperationalDatabase;
        return configurationParameters.CoreDatabaseType.GetOpInstallerHelper().GetSysAdminConnectionString(target.ConnectionParameters, pulseDBName, false, configurationParameters.OperationalDatabase.DeploymentSettings?.DatabaseNameSuffix);
    }

    /// <summary>
    /// The sys-admin string for a database on the given server, with the deployment's name suffix
    /// (which the installer applies to interaction databases only).
    /// </summary>
    public static string GetSysAdminConnectionString(this IOpsDatabaseInstallAid installAid, DatabaseSettings database, string databaseName, bool isInteractionDB = false)
    {
        return installAid.GetSysAdminConnectionString(database.ConnectionParameters, databaseName, isInteractionDB, database.DeploymentSettings?.DatabaseNameSuffix);
    }

    /// <summary>
    /// The sys-admin string for a database on the server the connection parameters name, with no
    /// name suffix (for the cluster's own databases).
    /// </summary>
    public static string GetSysAdminConnectionString(this IOpsDatabaseInstallAid installAid, DatabaseConnectionParameters connectionParameters, string databaseName, bool isInteractionDB = false)
    {
        return installAid.GetSysAdminConnectionString(connectionParameters, databaseName, isInteractionDB);
    }

    /// <summary>
    /// Takes the providers that have a non-null Id and passes all their Ids to the bulk plugin
    /// call. It then activates only the first provider whose Provider matches; when none matches,
    /// nothing is activated afterwards. The activation must come after the bulk call, because that
    /// call covers every listed Id, including the one being activated.
    /// </summary>
    public static void SetClientDatabaseConfiguration(string opsConnection, DatabaseProvider provider)
    {
        var providerIds = DatabaseProviderHelper.DatabaseProviders.Where(p => p.Id != null).ToList();
        // disable all plugins first
        PluginHelper.DecativateClientPlugins(opsConnection, providerIds.Select(p => p.Id!.Value).ToList());

        var predefinedProvider = providerIds.FirstOrDefault(p => p.Provider == provider);
        if (predefinedProvider != null)
        {
            PluginHelper.SetClientPluginActiveFlag(opsConnection, predefinedProvider.Id!.Value, true);
        }
    }

    /// <summary>
    /// Overwrites IsUsingCredentials, DatabaseSchema and ConnectionConfiguration with the
    /// provider's defaults and discards any values already set, so any custom values must be
    /// applied after this call.
    /// </summary>
    public static void SetDefaultProviderSettings(this ConnectionStringParameters param)
    {
        var providerInfo = DatabaseProviderHelper.GetProviderInfo(param.Provider);
        param.IsUsingCredentials = providerInfo.DefaultIsUsingCredentials;
        param.DatabaseSchema = providerInfo.DefaultSchema;
        param.ConnectionConfiguration = providerInfo.DefaultConnectionConfiguration;
    }

    /// <summary>
    /// The type comes from the application's OperationalDatabaseType setting, not from the string.
    /// PostgreSQL maps to PostgreSQL and every other setting maps to SQLServer.
    /// </summary>
    public static OpDatabaseType GetDatabaseType(string connectionString)
    {
        return AppSettingsConfig.OperationalDatabaseType switch
        {
            OperationalDatabaseTypes.PostgreSQL => OpDatabaseType.PostgreSQL,
            _ => OpDatabaseType.SQLServer
        };
    }

    /// <summary>
    /// Each call creates a new installer stamped with the resolved type, so separate calls never
    /// share an instance.
    /// </summary>
    public static IOpsDatabaseInstallAid GetOpInstallerHelper(string connectionString)
    {
        var databaseType = GetDatabaseType(connectionString);
        return databaseType switch
        {
            OpDatabaseType.PostgreSQL => new OpsDatabaseInstallAidPostgresSQL { DatabaseType = databaseType },
            _ => new OpsDatabaseInstallAidSQLServer { DatabaseType = databaseType }
        };
    }
    public static IOpsDatabaseInstallAid GetOpInstallerHelper(this OpDatabaseType databaseType)
    {
        return databaseType switch
        {
            OpDatabaseType.PostgreSQL => new OpsDatabaseInstallAidPostgresSQL { DatabaseType = databaseType },
            _ => new OpsDatabaseInstallAidSQLServer { DatabaseType = databaseType }
        };
    }

    /// <summary>
    /// Follows the installer factory: PostgreSQL gets the PostgreSQL validator and every other type
    /// gets the SQL Server one, newly created on each call.
    /// </summary>
    public static IOpsDatabaseValidator GetOpValidationHelper(string connectionString)
    {
        var databaseType = GetDatabaseType(connectionString);
        return databaseType switch
        {
            OpDatabaseType.PostgreSQL => new OpsDatabaseValidatorPostgresSQL(),
            _ => new OpsDatabaseValidatorSQLServer()
        };
    }
    public static IOpsDatabaseValidator GetOpValidationHelper(this OpDatabaseType databaseType)
    {
        return databaseType switch
        {
            OpDatabaseType.PostgreSQL => new OpsDatabaseValidatorPostgresSQL(),
            _ => new OpsDatabaseValidatorSQLServer()
        };
    }
}
