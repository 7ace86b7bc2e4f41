/*
 * Registers the Azure Database for MySQL adapter as a plugin and acts as the factory for its
 * MySQL-specific database access, mapping and query generator objects. Each factory method builds
 * new instances on every call and shares no state with the others. Creating a query generator also
 * applies configuration from the connection strings. The MySQL override adds an insert batch limit
 * on top of the base settings.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using PelneRex.Shared.Resources;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;

namespace PelneRex.Azure.Execution.AzureDatabaseMySQL
{
    /// <summary>
    /// MySQLDataAdapter
    /// </summary>
    [Serializable]
    [ResonancePlugin(
        "880e071f-5ca1-4420-9b71-1d594d8d36a8",
        Type = "Database Adapter",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.AzureDatabaseForMySQLDataAdapter",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.AllowsPelneRexInteractionToQueryAAzureDatabaseForMySQLDatabasePlatform",
        IsEnabledByDefault = false,
        IsAdministrationRequired = false)]
    public class DatabaseAdapterAzureDatabaseMySQL : DatabaseAdapterBase
    {
        /// <summary>
        /// Returns the instance of IDatabaseAccess
        /// </summary>
        /// <param name="dataWarehouseDatabaseConnection"></param>
        /// <param name="connectionTimeout"></param>
        /// <returns></returns>
        public override IDatabaseAccess CreateDatabaseAccessInstance(string dataWarehouseDatabaseConnection, int connectionTimeout)
        {
            // The caller's timeout is passed through, and the returned object opens ODBC
            // connections from this connection string.
            return new DatabaseAccessAzureDatabaseMySQL(dataWarehouseDatabaseConnection, connectionTimeout);
        }
        
        /// <summary>
        /// Creates DatabaseMappingAzureDatabaseMySQL class and returns the instance of IDatabaseMapping
        /// </summary>
        /// <param name="connectionStrings"></param>
        /// <param name="dataWarehouseDatabaseConnection"></param>
        /// <param name="databaseID"></param>
        /// <returns></returns>
        public override IDatabaseMapping CreateDatabaseMappingInstance(ConnectionStrings connectionStrings, string dataWarehouseDatabaseConnection, Guid databaseID)
        {
            // The mapping gets its own access object, built with the single-argument constructor,
            // so no caller-supplied connection timeout is applied to it.
            var databaseAccess = new DatabaseAccessAzureDatabaseMySQL(dataWarehouseDatabaseConnection);
            return new DatabaseMappingAzureDatabaseMySQL(connectionStrings, databaseAccess, databaseID);
        }
        
        /// <summary>
        /// Creates an returns instance of QueryGenrator class.
        /// </summary>
        /// <param name="connectionStrings"></param>
        /// <param name="joins"></param>
        /// <returns></returns>
        public override IQueryGenerator CreateQueryGeneratorInstance(ConnectionStrings connectionStrings, TableJoinList joins)
        {
            var queryGenerator = new QueryGeneratorAzureDatabaseMySQL(joins);
            try
            {
                // A failure while applying configuration is only logged. The generator is still
                // returned, carrying whatever settings were applied before the failure.
                UpdateQueryGeneratorConfiguration(connectionStrings, queryGenerator);
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex.Message, TraceEventType.Error, "Business Error");
            }
            return queryGenerator;
        }

        /// <summary>
        /// Overrided to Update Default QueryGenerator configuration settings
        /// </summary>
        /// <param name="configurationSettings">Configuration settings to update</param>
        /// <param name="queryGenerator">QueryGenerator to update the configuration settings</param>
        protected override void UpdateQueryGeneratorConfiguration(Dictionary<string, object> configurationSettings, IQueryGenerator queryGenerator)
        {
            // Base settings are applied first. An exception from the base call is not caught here,
            // so it propagates and the batch limit below is never read.
            base.UpdateQueryGeneratorConfiguration(configurationSettings, queryGenerator);
            try
            {
                // The value is unboxed as int, so an entry stored as another type such as long or
                // string throws InvalidCastException; that is logged and leaves InsertBatchLimit
                // unchanged. A missing or null entry is skipped silently. The cast of
                // queryGenerator expects the type created by CreateQueryGeneratorInstance.
                if (configurationSettings.TryGetValue("DatabaseInsertBatchLimit", out object val) && val != null)
                {
                    ((QueryGeneratorAzureDatabaseMySQL)queryGenerator).InsertBatchLimit = (int)val;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex.Message, TraceEventType.Error, "Business Error");
            }
        }

        /// <summary>
        /// Returns the Platform type string.
        /// </summary>
        public override string AdapterType
        {
            get
            {
                return "AzureDatabaseMySQL";
            }
        }
    }
}
