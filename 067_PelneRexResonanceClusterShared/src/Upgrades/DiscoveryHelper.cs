/*
 * Gathers configuration and plugin information from an operational database to prepare an upgrade.
 * GetUpgradeSettings reads all configuration parameters once and maps selected ones into a
 * SystemEnvironmentVariables tree, mostly through AddValue and GetPulseConfigValue, which fall
 * back to defaults. GetPluginCompatability splits a resource list of known plugins, opens each
 * installed client's operational database, reads administration XML files and appends a record for
 * every plugin it recognises. The private check helpers all write into the same result object they
 * are handed. The only state is the two connection strings set in the constructor, and none of the
 * methods needs to be called before another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Security;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.ClusterShared.Upgrades
{
    public class DiscoveryHelper
    {
        /// <summary>
        /// Used to read configuration, to list installed clients, to look up plugins and to open
        /// the context for the listener queue check.
        /// </summary>
        private readonly string _pulseConnectionString;
        /// <summary>
        /// Only copied into the generated settings; nothing here connects with it.
        /// </summary>
        private readonly string _loggingConnectionString;

        /// <summary>
        /// Stores both strings as given. Neither is checked, so a bad value only surfaces when a
        /// method first uses it.
        /// </summary>
        public DiscoveryHelper(string pulseConnectionString, string loggingConnectionString)
        {
            _pulseConnectionString = pulseConnectionString;
            _loggingConnectionString = loggingConnectionString;
        }

        /// <summary>
        /// Builds the settings tree from stored parameters. Connection strings are always written.
        /// Most other entries are written only when the stored value differs from the hard-coded
        /// default. Exceptions from the parameter read or from adding entries reach the caller
        /// unchanged.
        /// </summary>
        public SystemEnvironmentVariables GetUpgradeSettings()
        {
            try
            {
                var systemSettings = new SystemEnvironmentVariables();
                systemSettings.General.Add(new List<string> { "ConnectionStrings", "OperationalDatabase" }, _pulseConnectionString);
                systemSettings.General.Add(new List<string> { "ConnectionStrings", "LoggingDatabase" }, _loggingConnectionString);

                // Every lookup below searches this one collection by name, so the database is read
                // only once per call.
                var pulseConfig = ConfigurationHelper.GetAllValues(_pulseConnectionString);

                // The default of cluster time is also returned when the parameter is missing or is
                // not stored as a boxed int. Only the trusted source produces an entry.
                var intDateTimeSource = this.GetPulseConfigValue<int>(pulseConfig, "ServerDateTimeSource", (int)ServerDateTimeSource.ClusterTime);
                if (intDateTimeSource == (int)ServerDateTimeSource.PelneRexTrusted)
                {
                    systemSettings.General.Add(new List<string> { "NORTALIA", "DateTimeSource" }, ServerDateTimeSource.PelneRexTrusted.ToString());
                }

                // Each call writes its key path only when the stored value is present and differs
                // from the default given here. For example, a stored SMTP port of 587 is written,
                // but a stored 25 or a missing one leaves no entry.
                AddValue(pulseConfig, "GlobalFileOutputDirectory", string.Empty, systemSettings.General, new List<string> { "NORTALIA", "FileOutput", "Directory" });
                AddValue(pulseConfig, "GlobalFileOutputAllowAllServerLocations", true, systemSettings.General, new List<string> { "NORTALIA", "FileOutput", "AllowAllServerLocations" });
                AddValue(pulseConfig, "GlobalFileOutputAllowClientOverrides", true, systemSettings.General, new List<string> { "NORTALIA", "FileOutput", "AllowClientOverrides" });
                AddValue(pulseConfig, "ServiceHostName", string.Empty, systemSettings.General, new List<string> { "NORTALIA", "ServiceHostName" });
                AddValue(pulseConfig, "ServiceHostPortNumber", 443, systemSettings.General, new List<string> { "NORTALIA", "ServiceHostPortNumber" });
                AddValue(pulseConfig, "EmailSenderAddress", string.Empty, systemSettings.General, new List<string> { "NORTALIA", "SMTP", "EmailSenderAddress" });
                AddValue(pulseConfig, "SMTPServerName", string.Empty, systemSettings.General, new List<string> { "NORTALIA", "SMTP", "Address" });
                AddValue(pulseConfig, "SMTPPortNumber", 25, systemSettings.General, new List<string> { "NORTALIA", "SMTP", "Port" });
                AddValue(pulseConfig, "SMTPEnableSSL", true, systemSettings.General, new List<string> { "NORTALIA", "SMTP", "EnableSSL" });
                AddValue(pulseConfig, "SMTPUseCredentials", true, systemSettings.General, new List<string> { "NORTALIA", "SMTP", "UseCredentials" });
                // The default of true means credentials are also read when the flag is missing.
                // The entry on the line above is written only when the flag is stored as false,
                // since true equals its default.
                if (this.GetPulseConfigValue<bool>(pulseConfig, "SMTPUseCredentials", true))
                {
                    AddCredentials(pulseConfig, "SMTPCredentials", systemSettings.General, new List<string> { "NORTALIA", "SMTP" }, "Username", "Password");
                }

                AddValue(pulseConfig, "MaxThreadsPerExecutionService", 25, systemSettings.ExecutionService, new List<string> { "NORTALIAExecution", "MaxThreadsPerExecutionService" });
                AddValue(pulseConfig, "AuditTaskEvents", false, systemSettings.ExecutionService, new List<string> { "NORTALIAExecution", "AuditTaskEvents" });
                AddValue(pulseConfig, "TaskTimeout", 60, systemSettings.ExecutionService, new List<string> { "NORTALIAExecution", "TaskTimeout" });
                AddValue(pulseConfig, "TriggerCheckCriteriaInterval", 60, systemSettings.ExecutionService, new List<string> { "NORTALIAExecution", "TriggerCheckCriteriaInterval" });
                AddValue(pulseConfig, "TriggersMaxDaysInactive", 180, systemSettings.ExecutionService, new List<string> { "NORTALIAExecution", "TriggersMaxDaysInactive" });

                // This entry's default is false, but the check below defaults to true. A missing
                // flag therefore writes no IsEnabled entry while still writing the listener queue
                // details.
                AddValue(pulseConfig, "ListenerQueueIsEnabled", false, systemSettings.QueueReaderService, new List<string> { "QueueService", "QueueListener", "IsEnabled" });
                if (this.GetPulseConfigValue<bool>(pulseConfig, "ListenerQueueIsEnabled", true))
                {
                    AddValue(pulseConfig, "ListenerQueuePath", string.Empty, systemSettings.QueueReaderService, new List<string> { "QueueService", "QueueListener", "QueuePath" });
                    AddValue(pulseConfig, "ListenerQueueThreadPoolSize", 10, systemSettings.QueueReaderService, new List<string> { "QueueService", "QueueListener", "ThreadPoolSize" });
                    AddValue(pulseConfig, "ListenerQueueTimeoutMinutes", 60, systemSettings.QueueReaderService, new List<string> { "QueueService", "QueueListener", "TimeoutMinutes" });
                    AddValue(pulseConfig, "ListenerQueueMaxBatchSize", 50, systemSettings.QueueReaderService, new List<string> { "QueueService", "QueueListener", "MaxBatchSize" });
                    AddValue(pulseConfig, "ListenerQueueUseMessageLocks", true, systemSettings.QueueReaderService, new List<string> { "QueueService", "QueueListener", "UseMessageLocks" });
                }
                // These three realtime flags are written as true every time, with no parameter
                // consulted.
                systemSettings.QueueReaderService.Add(new List<string> { "QueueService", "RealtimeConfiguration", "IsFormProcessingEnabled" }, true);
                systemSettings.QueueReaderService.Add(new List<string> { "QueueService", "RealtimeConfiguration", "IsEventProcessingEnabled" }, true);
                systemSettings.QueueReaderService.Add(new List<string> { "QueueService", "RealtimeConfiguration", "IsCacheProcessingEnabled" }, true);

                AddValue(pulseConfig, "AllowSavingLoginDetails", true, systemSettings.InteractionAPI, new List<string> { "NORTALIAClient", "AllowSavingLoginDetails" });
                AddValue(pulseConfig, "AlwaysShowClientsAtLogin", false, systemSettings.InteractionAPI, new List<string> { "NORTALIAClient", "AlwaysShowClientsAtLogin" });

                // OpenID settings are added when the flag is true or when the parameter is missing
                // or cannot be cast to bool.
                var enableOIDC = this.GetPulseConfigValue<bool>(pulseConfig, "EnableOpenIdAuthentication", true);
                if (enableOIDC)
                {
                    var oidcConfig = new OIDCConfiguration
                    {
                        Audience = this.GetPulseConfigValue<string>(pulseConfig, "OpenIdAudience", string.Empty),
                        AuthorizationHost = this.GetPulseConfigValue<string>(pulseConfig, "OpenIdAuthorizationHost", string.Empty),
                        ValidateAudience = this.GetPulseConfigValue<bool>(pulseConfig, "OpenIdValidateAudience", true),
                        ClientID = this.GetPulseConfigValue<string>(pulseConfig, "OpenIdClientID", string.Empty),
                        EnableRefreshTokens = this.GetPulseConfigValue<bool>(pulseConfig, "OpenIdEnableRefreshTokens", true),
                        LogoutIdTokenParameter = this.GetPulseConfigValue<string>(pulseConfig, "OpenIdLogoutIdTokenParameter", string.Empty),
                        Name = "OIDC",
                        RedirectURL = this.GetPulseConfigValue<string>(pulseConfig, "OpenIdRedirectURL", string.Empty),
                        ValidateIssuer = true
                    };
                    // Custom scopes are set only when the raw value is a ConfigurationList. Any
                    // other type, or a missing parameter, leaves CustomScopes as the configuration
                    // type initialises it.
                    var customScopesList = pulseConfig.FirstOrDefault(c => c.Name == "OpenIdCustomScopes")?.RawValue as ConfigurationList;
                    if (customScopesList != null)
                    {
                        oidcConfig.CustomScopes = customScopesList.Items.Select(i => i.StringValue).ToList();
                    }
                    systemSettings.OIDCConfigurations.Add(oidcConfig);
                }

                // As with OpenID, a missing or uncastable flag counts as enabled.
                var enableAzure = this.GetPulseConfigValue<bool>(pulseConfig, "EnableAzureAD", true);
                if (enableAzure)
                {
                    var azureTenant = this.GetPulseConfigValue<string>(pulseConfig, "AzureADTenant", string.Empty);
                    var azureClientID = this.GetPulseConfigValue<string>(pulseConfig, "AzureADClientID", string.Empty);
                    // The audience is the client ID with the api scheme prefix, and the host is
                    // the sign-in host with the tenant inserted before the v2.0 path. An empty
                    // tenant or client ID still produces an entry. Issuer validation is off here
                    // and on for the OpenID entry.
                    var azureConfig = new OIDCConfiguration
                    {
                        Audience = "api://" + azureClientID,
                        AuthorizationHost = "https://login.microsoftonline.com/" + azureTenant + "/v2.0",
                        ValidateAudience = true,
                        ClientID = azureClientID,
                        EnableRefreshTokens = true,
                        LogoutIdTokenParameter = "id_token_hint",
                        Name = "Azure AD",
                        RedirectURL = this.GetPulseConfigValue<string>(pulseConfig, "AzureADRedirectUri", string.Empty),
                        ValidateIssuer = false
                    };
                    systemSettings.OIDCConfigurations.Add(azureConfig);
                }

                return systemSettings;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reports which known plugins each installed client uses and whether each is version 7
        /// compatible. Failures for a single client are swallowed, so the result can be partial.
        /// Failures outside that loop reach the caller.
        /// </summary>
        public PluginCompatabilityResult GetPluginCompatability()
        {
            try
            {
                // Starts as compatible; the flag is recomputed from the collected checks just
                // before returning.
                var result = new PluginCompatabilityResult
                {
                    Plugins = new List<PluginCompatabilityCheck>(),
                    IsV7Compatible = true
                };

                // Entries are separated by '|', and each entry holds four comma-separated fields:
                // type, class, version and name.
                var pluginv7Compatability = UpgradeResources.v7plugincompatability.Split('|');

                var pluginList = new List<PluginCompatabilityItem>();
                foreach (var plugin in pluginv7Compatability)
                {
                    var values = plugin.Split(',');
                    // Entries without exactly four fields are skipped silently.
                    if (values.Length == 4)
                    {
                        pluginList.Add(new PluginCompatabilityItem
                        {
                            Type = values[0],
                            Class = values[1],
                            Version = values[2],
                            Name = values[3]
                        });
                    }
                }

                using (var pulseContext = ContextHelper.GetPulseContext(this._pulseConnectionString))
                {
                    // Only clients whose status is "Installed" are checked. The projection keeps
                    // the ID, name and operational connection.
                    var clientList = pulseContext.NortaliaClients.Where(c => c.Status == "Installed").Select(c => new { c.ClientID, c.Name, c.OperationalConnection });
                    foreach (var client in clientList)
                    {
                        // Any exception for one client is discarded and the loop moves on. Records
                        // added for that client before the failure stay in the result.
                        try
                        {
                            using (var opsContext = ContextHelper.GetClientOpsContext(client.OperationalConnection))
                            {
                                // Channels and content-management connectors are checked by every
                                // type name in their files. The realtime queue is checked only for
                                // its single queue-enabled connector.
                                PluginCompatabilityCollectionCheck(opsContext, "Channels", client.Name, pluginList, result);
                                PluginCompatabilityCollectionCheck(opsContext, "ContentManagementConnectors", client.Name, pluginList, result);

                                PluginCompatabilityQueueCheck(opsContext, "Realtime Queue", client.Name, pluginList, result);

                                // Reads the latest, non-deleted "Databases" file from the
                                // administration folder. The helper's result is tested for null
                                // below, so a missing file skips the database check.
                                var xmlDatabases = ContextHelper.ConvertStringtoXML(opsContext.Files.Where(f => f.FolderID == CollectionPersistence.AdministrationFolderID && f.IsLatest && !f.IsDeleted && f.Name == "Databases").Select(f => f.Details).FirstOrDefault());
                                if (xmlDatabases != null)
                                {
                                    // "typ" elements map a type name to an index in their "ix"
                                    // attribute. Objects refer to that index through "tIx", so
                                    // this finds the index used by database objects.
                                    var dbType = xmlDatabases.Elements("typ").Where(e => e.Value == "PelneRex.Resonance.DatabaseObjects.Database").Select(e => e.Attribute("ix")?.Value).FirstOrDefault();
                                    if (!string.IsNullOrWhiteSpace(dbType))
                                    {
                                        foreach (var databaseDefine in xmlDatabases.Descendants("obj")
                                            .Where(d => d.Attribute("tIx")?.Value == dbType))
                                        {
                                            var databaseID = databaseDefine.Attribute("id")?.Value;
                                            var databaseProvider = databaseDefine.Element("p")?.Attribute("dbType")?.Value;
                                            // A database is skipped unless its id parses as a Guid
                                            // and its provider attribute parses as an int.
                                            if (Guid.TryParse(databaseID, out var outputDatabaseID) && int.TryParse(databaseProvider, out var outputDatabaseProvider))
                                            {
                                                var dbClass = string.Empty;
                                                // The main database defaults to the SQL Server
                                                // adapter class. The first plugin returned for the
                                                // two adapter categories replaces it.
                                                if (outputDatabaseID == DatabaseAdapterFactory.MainDatabaseID)
                                                {
                                                    dbClass = "PelneRex.Resonance.DatabaseMapping.DatabaseAdapterSQLServer";
                                                    var pluginList1 = PluginHelper.GetPlugins(_pulseConnectionString, client.OperationalConnection, new List<string> { "Database Adapter", "Document Database Adapter" }).FirstOrDefault();
                                                    if (pluginList1 != null)
                                                    {
                                                        dbClass = pluginList1.QualifiedName;
                                                    }
                                                }
                                                else
                                                {
                                                    // Other databases map their provider to a plugin ID.
                                                    // If either lookup returns null, dbClass stays empty
                                                    // and nothing is recorded for that database.
                                                    var pluginID = DatabaseProviderHelper.GetPluginIDForProvider((DatabaseProvider)outputDatabaseProvider);
                                                    if (pluginID != null)
                                                    {
                                                        var pluginInfo = PluginHelper.GetPlugin(_pulseConnectionString, pluginID.Value);
                                                        if (pluginInfo != null)
                                                        {
                                                            dbClass = pluginInfo.QualifiedName;
                                                        }
                                                    }
                                                }
                                                if (!string.IsNullOrWhiteSpace(dbClass))
                                                {
                                                    // Matches on the fully qualified class name. When
                                                    // the resource list has duplicate classes, the first
                                                    // entry wins.
                                                    var plugin = pluginList.FirstOrDefault(p => p.Class == dbClass);
                                                    if (plugin != null)
                                                    {
                                                        result.Plugins.Add(new PluginCompatabilityCheck
                                                        {
                                                            ClientName = client.Name,
                                                            PluginName = plugin.Name,
                                                            IsV7Compatible = IsPluginCompatible(plugin.Version),
                                                            PluginType = plugin.Type,
                                                            ReleaseVersion =  plugin.Version == "7" ? "7.0" : (plugin.Version == "7.4" ? "7.4+" : plugin.Version)
                                                        });
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // This context is built from the main connection string rather than a client
                    // connection, and the record carries an empty client name.
                    using (var opsContext = ContextHelper.GetClientOpsContext(this._pulseConnectionString))
                    {
                        PluginCompatabilityQueueCheck(opsContext, "Listener Queue", string.Empty, pluginList, result);

                        // True when no collected check is incompatible, including when nothing was
                        // found.
                        result.IsV7Compatible = !result.Plugins.Any(p => !p.IsV7Compatible);
                        return result;
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Records at most one plugin for the given queue type: the connector type of the first
        /// shared entry marked as a working queue. Any exception is swallowed, so a bad file adds
        /// nothing.
        /// </summary>
        private void PluginCompatabilityQueueCheck(ClientOpsContext opsContext, string queueType, string clientName, List<PluginCompatabilityItem> plugins, PluginCompatabilityResult results)
        {
            try
            {
                var xmlQueueConnectors = ContextHelper.ConvertStringtoXML(opsContext.Files.Where(f => f.FolderID == CollectionPersistence.AdministrationFolderID && f.IsLatest && !f.IsDeleted && f.Name == "QueueConnectors").Select(f => f.Details).FirstOrDefault());
                if (xmlQueueConnectors != null)
                {
                    // Takes the first "shr" element that has any descendant with iWQ="True", then
                    // the type index of its direct "obj" child.
                    var typeIX = xmlQueueConnectors.Elements("shr").Where(q => q.Descendants().Where(d => (d.Attribute("iWQ")?.Value == "True")).Any()).Select(q => q.Element("obj")?.Attribute("tIx")?.Value).FirstOrDefault();
                    if (!string.IsNullOrWhiteSpace(typeIX))
                    {
                        // Resolves that type index to its class name through the matching "typ"
                        // element.
                        var queueClass = xmlQueueConnectors.Elements("typ").Where(t => t.Attribute("ix")?.Value == typeIX).Select(t => t.Value).FirstOrDefault();
                        if (!string.IsNullOrWhiteSpace(queueClass))
                        {
                            var plugin = plugins.Where(p => p.Class == queueClass).FirstOrDefault();
                            if (plugin != null)
                            {
                                results.Plugins.Add(new PluginCompatabilityCheck
                                {
                                    ClientName = clientName,
                                    PluginName = plugin.Name,
                                    IsV7Compatible = IsPluginCompatible(plugin.Version),
                                    PluginType = queueType,
                                    ReleaseVersion = plugin.Version == "7" ? "7.0" : (plugin.Version == "7.8" ? "7.8+" : plugin.Version)
                                });
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Reads the named administration file and adds a record for every listed type whose class
        /// is in the known plugin list. A type listed twice in the file adds two records.
        /// </summary>
        private void PluginCompatabilityCollectionCheck(ClientOpsContext opsContext, string collectionFileName, string clientName, List<PluginCompatabilityItem> plugins, PluginCompatabilityResult results)
        {
            try
            {
                // Same latest, non-deleted, administration-folder filter as the other file reads,
                // selected by the given file name.
                var xmlFileWord = ContextHelper.ConvertStringtoXML(opsContext.Files.Where(f => f.FolderID == CollectionPersistence.AdministrationFolderID && f.IsLatest && !f.IsDeleted && f.Name == collectionFileName).Select(f => f.Details).FirstOrDefault());
                if (xmlFileWord != null)
                {
                    foreach (var elemType in xmlFileWord.Elements("typ"))
                    {
                        // Types not in the known list are ignored rather than reported.
                        var plugin = plugins.Where(p => p.Class == elemType.Value).FirstOrDefault();
                        if (plugin != null)
                        {
                            results.Plugins.Add(new PluginCompatabilityCheck
                            {
                                ClientName = clientName,
                                PluginName = plugin.Name,
                                IsV7Compatible = IsPluginCompatible(plugin.Version),
                                PluginType = plugin.Type,
                                ReleaseVersion = plugin.Version == "7" ? "7.0" : (plugin.Version == "7.8" ? "7.8+" : plugin.Version)
                            });
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Exact string match against "7" to "7.7". For example "7.4" is compatible, while "7.8",
        /// "7.10" and "7.4.1" are not.
        /// </summary>
        private bool IsPluginCompatible(string version)
        {
            return !(version != "7" && version != "7.1" && version != "7.2" && version != "7.3" && version != "7.4" && version != "7.5" && version != "7.6" && version != "7.7");
        }

        /// <summary>
        /// Writes the value under the key path only when it is not null and differs from the
        /// default. Settings left at their default therefore never appear in the output.
        /// </summary>
        private void AddValue<T>(ConfigParameterCollection pulseConfig, string configName, T defaultValue, EnvironmentVariables envVars, List<string> names)
        {
            try
            {
                // GetPulseConfigValue already turns a missing or uncastable parameter into the
                // default, which the test below then drops.
                T? value = this.GetPulseConfigValue<T>(pulseConfig, configName, defaultValue);
                if (value != null && !value.Equals(defaultValue))
                {
                    envVars.Add(names, value);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds the login and the decrypted password under the shared key path with the two setting
        /// names appended. Nothing is added unless the raw value is a CredentialsConfigurationItem.
        /// </summary>
        private void AddCredentials(ConfigParameterCollection pulseConfig, string configName, EnvironmentVariables envVars, List<string> names, string usernamesetting, string passwordsetting)
        {
            try
            {
                var credentials = pulseConfig.FirstOrDefault(c => c.Name == configName)?.RawValue as CredentialsConfigurationItem;
                if (credentials != null)
                {
                    // Copies the prefix so that appending the setting name does not change the
                    // caller's list, which both entries share.
                    var usernames = new List<string>(names) { usernamesetting };
                    envVars.Add(usernames, credentials.Login);
                    var passwords = new List<string>(names) { passwordsetting };
                    envVars.Add(passwords, credentials.Password.GetDecryptedPassword());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Finds the first parameter with the exact name and unboxes or casts its raw value to T. A
        /// missing parameter returns the default.
        /// </summary>
        private T GetPulseConfigValue<T>(ConfigParameterCollection pulseConfig, string paramName, T defaultValue)
        {
            try
            {
                var param = pulseConfig.FirstOrDefault(c => c.Name == paramName);
                if (param != null)
                {
                    // Unboxing needs the exact type: a boxed long read as int, or a null raw value
                    // read as a value type, throws and falls back to the default below. A null
                    // read as string is returned as null.
                    return (T)param.RawValue;
                }
                return defaultValue;
            }
            catch (Exception)
            {
                // Every failure, including a bad cast, is turned into the default, so callers
                // cannot tell a wrong type from a missing parameter.
                return defaultValue;
            }
        }
    }
}
