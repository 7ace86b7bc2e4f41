/*
 * Holds the fixed catalog of supported database providers and answers lookups against it.
 * DatabaseProviders rebuilds the full list of DatabaseProviderInfo records on every read. Each
 * GetProviderInfo overload searches that list by enum value, plugin GUID or display name, and
 * falls back to a bare SQL Server record when nothing matches. The other helpers derive single
 * facts from those lookups, pick the warehouse provider from the first installed database plugin,
 * and switch a few UI capabilities for Cassandra.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Plugins;

namespace PelneRex.Shared.DatabaseAccess
{
    /// <summary>
    /// Only static members are used; the class holds no state of its own.
    /// </summary>
    public class DatabaseProviderHelper
    {
        /// <summary>
        /// Static variable that defines the different supported database providers
        /// </summary>
        public static List<DatabaseProviderInfo> DatabaseProviders
        {
            // A new list of new objects is built on every access. Callers may change a returned
            // record without affecting later lookups, but each lookup pays for building every
            // entry.
            get
            {
                // Entries without AssemblyName or ClassName initializers (Teradata, MongoDB
                // Document) hold null there, while Oracle and Databricks hold empty strings, so a
                // check for a missing adapter has to cover both.
                var answer = new List<DatabaseProviderInfo>
                {
                    new DatabaseProviderInfo
                    {
                        // The SQL Server record sets no Id, leaving it null. That is why
                        // GetPluginIDForProvider returns null for SQL Server, and why a lookup by
                        // a null plugin ID matches this record.
                        Provider = DatabaseProvider.SQLServer,
                        DisplayName = "SQL Server",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        DefaultSchema = "dbo",
                        AssemblyName = "PelneRex.Resonance.Common",
                        ClassName = "PelneRex.Azure.Execution.AzureSQLDatabase.DatabaseAdapterAzureSQLDatabase"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("43781C26-0322-4AEA-BEC0-77C1443CC9D6"),
                        Provider = DatabaseProvider.Oracle,
                        DisplayName = "Oracle",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        AssemblyName = "",
                        ClassName = ""
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("24022117-6BBC-4437-B830-7F6653506784"),
                        Provider = DatabaseProvider.Teradata,
                        DisplayName = "Teradata",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        DefaultIsUsingCredentials = true
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("F2E6867E-3571-4557-BFBD-BFA1B4B3BD12"),
                        Provider = DatabaseProvider.AzureSQLDatabase,
                        DisplayName = "Azure SQL Server",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        AssemblyName = "PelneRex.AzureSQLDatabase",
                        ClassName = "PelneRex.Azure.Execution.AzureSQLDatabase.DatabaseAdapterAzureSQLDatabase"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("05F7914E-9E55-4994-AD9F-358BA3A7DDC9"),
                        Provider = DatabaseProvider.PostgreSQL,
                        DisplayName = "PostgreSQL",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        AssemblyName = "PelneRex.PostgreSQL",
                        ClassName = "PelneRex.DatabaseAdapter.PostgreSQL.DatabaseAdapterPostgreSQL"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("9B5C7BCC-9084-43DD-AF52-E4549F0F124D"),
                        Provider = DatabaseProvider.AWSRedshift,
                        DisplayName = "AWS Redshift",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        AssemblyName = "PelneRex.AWSRedshift",
                        ClassName = "PelneRex.DatabaseAdapter.AWSRedshift.DatabaseAdapterAWSRedshift"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("880E071F-5CA1-4420-9B71-1D594D8D36A8"),
                        Provider = DatabaseProvider.AzureDatabaseMySQL,
                        DisplayName = "Azure MySQL",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        AssemblyName = "PelneRex.AzureDatabaseMySQL",
                        ClassName = "PelneRex.Azure.Execution.AzureDatabaseMySQL.DatabaseAdapterAzureDatabaseMySQL"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("9497A8D5-13A7-4D15-86F3-5B06AF985C2A"),
                        Provider = DatabaseProvider.AzureDatabasePostgreSQL,
                        DisplayName = "Azure PostgreSQL",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        AssemblyName = "PelneRex.AzurePostgreSQL",
                        ClassName = "PelneRex.Azure.Execution.AzurePostgreSQL.DatabaseAdapterAzurePostgreSQL"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("EBAE0579-57EE-4656-9F1E-3079047EF27B"),
                        Provider = DatabaseProvider.Snowflake,
                        DisplayName = "Snowflake",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        AssemblyName = "PelneRex.Snowflake",
                        ClassName = "PelneRex.DatabaseAdapter.Snowflake.DatabaseAdapterSnowflake"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("7C45BE91-5724-495B-90F0-93C790B4BDA0"),
                        Provider = DatabaseProvider.GoogleBigQuery,
                        DisplayName = "Google BigQuery",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        DefaultSchema = "default",
                        AssemblyName = "PelneRex.GoogleBigQuery",
                        ClassName = "PelneRex.DatabaseAdapter.GoogleBigQuery.DatabaseAdapterGoogleBigQuery"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("BAF6ED53-4796-4413-9243-1C08BF0BB816"),
                        Provider = DatabaseProvider.Yellowbrick,
                        DisplayName = "Yellowbrick",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = false,
                        AssemblyName = "PelneRex.Yellowbrick",
                        ClassName = "PelneRex.DatabaseAdapter.Yellowbrick.DatabaseAdapterYellowbrick"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("2C0BD683-2F7A-4DC6-9047-A13CE87022CE"),
                        Provider = DatabaseProvider.ApacheCassandra,
                        DisplayName = "Apache Cassandra",
                        IsDatawarehouseSupported = false,
                        IsNoSQLDatabase = false,
                        DisableJoinSupport = true,
                        AssemblyName = "PelneRex.ApacheCassandra",
                        ClassName = "PelneRex.DataAdapter.ApacheCassandra.DatabaseAdapterCassandra"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("4804D4E3-8E38-4711-8DC4-AE4F4CFF863A"),
                        Provider = DatabaseProvider.GoogleBigTable,
                        DisplayName = "Google BigTable",
                        IsDatawarehouseSupported = false,
                        IsNoSQLDatabase = false,
                        DefaultSchema = "default",
                        AssemblyName = "PelneRex.GoogleBigTable",
                        ClassName = "PelneRex.DatabaseAdapter.GoogleBigTable.DatabaseAdapterGoogleBigTable"
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("0028A759-39FE-4409-98F5-5D9925ADA10C"),
                        Provider = DatabaseProvider.Databricks,
                        DisplayName = "Databricks",
                        IsDatawarehouseSupported = false,
                        IsNoSQLDatabase = false,
                        AssemblyName = "",
                        ClassName = ""
                    },
                    new DatabaseProviderInfo
                    {
                        Id = new Guid("02a4051c-7b0a-40e5-9f4b-7d6ee8d3c423"),
                        Provider = DatabaseProvider.MongoDBDocument,
                        DisplayName = "MongoDB Document",
                        IsDatawarehouseSupported = true,
                        IsNoSQLDatabase = true,
                        DisableJoinSupport = true,
                        DefaultConnectionConfiguration = @"{ ""ConnectionString"": ""mongodb://localhost:27017"", ""DatabaseName"": ""_dbname_"" }"
                    },
                };
                // Each Provider value and each Id appears at most once in the list, so the lookups
                // below have at most one match.
                return answer;
            }
        }

        /// <summary>
        /// Returns the provider information for a given provider type
        /// </summary>
        /// <param name="providerType">DatabaseProvider</param>
        /// <returns>DatabaseProviderInfo</returns>
        public static DatabaseProviderInfo GetProviderInfo(DatabaseProvider providerType)
        {
            // Searches the full list by enum value; a value that is not in the list gets the
            // fallback record.
            var provider = DatabaseProviders.FirstOrDefault(p => p.Provider == providerType);
            // The fallback is a new SQL Server record with no Id, an empty DefaultSchema and no
            // assembly or class name, so it differs from the listed SQL Server entry, whose schema
            // is dbo.
            if (provider == null)
                return new DatabaseProviderInfo
                {
                    Provider = DatabaseProvider.SQLServer,
                    DisplayName = "SQL Server",
                    IsDatawarehouseSupported = true,
                    IsNoSQLDatabase = false
                };
            return provider;
        }

        /// <summary>
        /// Returns the provider information for a given plugin ID
        /// </summary>
        /// <param name="pluginID">Plugin Guid for that database type</param>
        /// <returns>DatabaseProviderInfo</returns>
        public static DatabaseProviderInfo GetProviderInfo(Guid? pluginID)
        {
            // Lifted Guid? equality treats two nulls as equal, so a null pluginID finds the SQL
            // Server record, which has no Id. GUIDs compare by value, so the lowercase literal on
            // the MongoDB entry matches any casing of the same GUID.
            var provider = DatabaseProviders.FirstOrDefault(p => p.Id == pluginID);
            // An unknown GUID also ends in a SQL Server fallback record.
            if (provider == null)
                return new DatabaseProviderInfo
                {
                    Provider = DatabaseProvider.SQLServer,
                    DisplayName = "SQL Server",
                    IsDatawarehouseSupported = true,
                    IsNoSQLDatabase = false
                };
            return provider;
        }

        /// <summary>
        /// Returns the provider information for a given display name, or the SQL Server information if none matches
        /// </summary>
        /// <param name="displayName">Display name of the database type</param>
        /// <returns>DatabaseProviderInfo</returns>
        public static DatabaseProviderInfo GetProviderInfo(string displayName)
        {
            // String == is an exact, case-sensitive ordinal match: Azure SQL Server finds its
            // record, while azure sql server or a null name fall back to SQL Server.
            var provider = DatabaseProviders.FirstOrDefault(p => p.DisplayName == displayName);
            if (provider == null)
                return new DatabaseProviderInfo
                {
                    Provider = DatabaseProvider.SQLServer,
                    DisplayName = "SQL Server",
                    IsDatawarehouseSupported = true,
                    IsNoSQLDatabase = false
                };
            return provider;
        }

        /// <summary>
        /// Returns the IsNoSQLDatabase flag
        /// </summary>
        /// <param name="providerType"></param>
        /// <returns></returns>
        public static Boolean IsNoSQLDatabase(DatabaseProvider providerType)
        {
            // Only the MongoDB Document record sets this flag; unknown providers get false through
            // the fallback.
            return DatabaseProviderHelper.GetProviderInfo(providerType).IsNoSQLDatabase;
        }

        /// <summary>
        /// Returns the database provider type for its ID
        /// </summary>
        /// <param name="pluginID">Plugin Guid for that database type</param>        
        /// <returns>Database Provider Type</returns>
        public static DatabaseProvider GetProviderForPluginID(Guid? pluginID)
        {
            // A null ID is answered directly as SQL Server; an ID that matches no record reaches
            // the same result through the fallback.
            if (pluginID == null)
                return DatabaseProvider.SQLServer;
            else
                return DatabaseProviderHelper.GetProviderInfo(pluginID).Provider;
        }

        /// <summary>
        /// Return the secondary/operational database plugin guid.  Null is returned for
        /// SQL Server since SQL Server does not have a plugin per-se.
        /// </summary>
        /// <param name="providerType"></param>
        /// <returns></returns>
        public static Guid? GetPluginIDForProvider(DatabaseProvider providerType)
        {
            // Returns null for SQL Server, whose record has no Id, and also for any provider
            // missing from the list, because the fallback record has no Id either.
            return DatabaseProviderHelper.GetProviderInfo(providerType).Id;
        }

        /// <summary>
        /// Return the datawarehouse providre type 
        /// </summary>
        /// <param name="clusterConnection"></param>
        /// <param name="opsConnection"></param>
        /// <returns></returns>
        public static DatabaseProvider GetWarehouseProviderType(string clusterConnection, string opsConnection)
        {
            try
            {
                // select plugins that are cluster databases
                var plugins = PluginHelper.GetPlugins(clusterConnection, opsConnection, new List<string>() { "Database Adapter", "Document Database Adapter" }, false);
                // Only the first plugin returned is used, so when several database adapter plugins
                // are installed the result follows the order in which PluginHelper.GetPlugins
                // returns them.
                var firstPlugin = plugins.FirstOrDefault();
                // No plugin means SQL Server; a plugin whose ID is not in the catalog also maps to
                // SQL Server through GetProviderForPluginID.
                if (firstPlugin == null)
                    return DatabaseProvider.SQLServer;
                else
                    return DatabaseProviderHelper.GetProviderForPluginID(firstPlugin.ID);
            }
            catch (Exception ex)
            {
                // Unlike the other methods here, errors are logged but not rethrown, so a failed
                // plugin lookup yields SQL Server.
                LoggerHelper.HandleException(ex, "Business Error");
                return DatabaseProvider.SQLServer;
            }
        }

        /// <summary>
        /// Determines if we can generate a unique value list for a given database. Certain database providers
        /// don't play nice with generating unique values list.  In some cases it's a data volume issue (Cassandra) where others
        /// have query issues, specifically Google which has both.
        /// </summary>
        /// <returns></returns>
        public static bool MapAttributesSupportGetValueList(DatabaseProvider provider)
        {
            // Cassandra is the only provider that returns false; every other value returns true,
            // including values not in the catalog.
            if(provider == DatabaseProvider.ApacheCassandra)
                return false;

            return true;
        }

        /// <summary>
        /// Determines if we can show records in a given database. Certain database providers
        /// don't play nice with showing data.  In some cases it's a data volume issue (Cassandra) where others
        /// have query issues, specifically Google which has both.
        /// </summary>
        /// <returns></returns>
        public static bool MapAttributesSupportDataSampler(DatabaseProvider provider)
        {
            // Same rule as MapAttributesSupportGetValueList: only Cassandra is excluded from
            // showing sample data.
            if (provider == DatabaseProvider.ApacheCassandra)
                return false;

            return true;
        }

        /// <summary>
        /// Determines to show/hide the map columns button in the UI
        /// </summary>
        /// <returns></returns>
        public static bool SupportsMapColumns(DatabaseProvider provider)
        {
            // The reverse of the two checks above: the map columns button is shown only for
            // Cassandra.
            if (provider == DatabaseProvider.ApacheCassandra)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// DatabaseProviderInfo class encompasses the database type information
    /// </summary>
    public class DatabaseProviderInfo
    {
        /// <summary>
        /// ID of the plugin corresponding to the database type
        /// </summary>
        public Guid? Id
        {
            // Null for the SQL Server entry and for every fallback record.
            get;
            set;
        }

        /// <summary>
        /// DatabaseProvider tied to that database type
        /// </summary>
        public DatabaseProvider Provider
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the database type.  Same as DatabaseProvider's name.
        /// </summary>
        public String Name
        {
            get
            {
                // Gives the enum name, not the display name: AzureSQLDatabase yields
                // AzureSQLDatabase while DisplayName is Azure SQL Server, and a value with no enum
                // name comes out as its number.
                return Provider.ToString();
            }
        }

        /// <summary>
        /// DisplayName of the database
        /// </summary>
        public string DisplayName
        {
            // GetProviderInfo(string) matches this exactly, so changing a display text changes
            // which names resolve.
            get;
            set;
        }

        /// <summary>
        /// Does this provider support from a warehouse, or other bulk load type activities
        /// </summary>
        public bool IsDatawarehouseSupported
        {
            // True for every catalog entry except Cassandra, Google BigTable and Databricks.
            get;
            set;
        }

        /// <summary>
        /// Helper for to identify if it supports a schema or not?
        /// </summary>
        public bool IsNoSQLDatabase
        {
            // Read by IsNoSQLDatabase(provider); only MongoDB Document sets it true.
            get;
            set;
        }

        /// <summary>
        /// Default schema name value for the given provider
        /// </summary>
        public string DefaultSchema
        {
            // Stays empty unless an entry sets it: dbo for SQL Server, and default for Google
            // BigQuery and Google BigTable.
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Gets or sets if this database requires a user name and password. 
        /// </summary>
        public bool DefaultIsUsingCredentials
        {
            // Only the Teradata entry sets this true.
            get;
            set;
        }

        /// <summary>
        /// Set true for Cassandra and MongoDB Document; every other entry and the fallback leave it
        /// false.
        /// </summary>
        public bool DisableJoinSupport
        {
            get;
            set;
        }
        
        /// <summary>
        /// Assembly name of the plugin DLL
        /// </summary>
        public string AssemblyName {
            // Null when an entry leaves it unset, and an empty string for Oracle and Databricks.
            get;
            set;
        }

        /// <summary>
        /// Class name of the plugin DatabaseAdapter
        /// </summary>
        public string ClassName {
            // Null or empty for the same entries as AssemblyName.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the default connection configuration JSON for this provider.
        /// </summary>
        public string DefaultConnectionConfiguration
        {
            // Only MongoDB Document sets this, to a JSON template with ConnectionString and
            // DatabaseName keys; the doubled quotes in the verbatim string become single quotes.
            get;
            set;
        } = string.Empty;
    }
}
