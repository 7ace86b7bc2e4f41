using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.DatabaseAgent;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using AuxiliaryDatabase = PelneRex.Shared.DataModels.Client.AuxiliaryDatabase;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using System;
using System.Linq;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Builds the objects a job needs to work with one of a client's databases (DatabaseAdapterObjects):
    /// the main warehouse (MainDatabaseID, connection string DataWarehouse) through the client's
    /// active "Database Adapter" plugin, an auxiliary database (op_AuxiliaryDatabases) through the
    /// adapter plugin its row names. A database reached through the database agent
    /// (UseDatabaseAgent) gets the plugin's adapter wrapped in a DatabaseAdapterAgent.
    /// </summary>
    public static class DatabaseAdapterFactory
    {
        /// <summary>The ID that stands for the client's main data warehouse (auxiliary databases have their own).</summary>
        public static readonly Guid MainDatabaseID = Guid.Empty;

        public static DatabaseAdapterObjects CreateDatabaseObjects(ConnectionStrings connectionStrings, int? dataWarehouseTimeout = null, Guid? databaseID = null, DatabaseConnectionContext? connectionContext = null)
        {
            if (databaseID.HasValue && databaseID.Value != MainDatabaseID)
            {
                AuxiliaryDatabase? auxiliary;
                using (var context = new DatabaseObjectsDataContext(connectionStrings.OperationDatabase, false))
                {
                    auxiliary = context.op_AuxiliaryDatabases.AsNoTracking().FirstOrDefault(a => a.ID == databaseID.Value);
                }
                if (auxiliary == null)
                {
                    throw DatabaseMappingException.UnknownDatabaseAdapterType();
                }
                return CreateDatabaseObjects(connectionStrings, dataWarehouseTimeout, auxiliary, connectionContext);
            }

            var plugin = PluginHelper.GetPlugins(connectionStrings.ClientAccess, connectionStrings.OperationDatabase, "Database Adapter", false).FirstOrDefault();
            IDatabaseAdapter adapter = GetDatabaseAdapter(plugin, connectionStrings.UseDatabaseAgent);
            var objects = Create(adapter, connectionStrings, connectionStrings.DataWarehouse, dataWarehouseTimeout, MainDatabaseID, connectionContext);
            objects.Database = new Database { DatabaseType = DatabaseProviderHelper.GetProviderForPluginID(plugin?.ID) };
            return objects;
        }

        /// <summary>
        /// The database objects of a database (see above) that join the caller's connection context
        /// <paramref name="sqlContext"/> only when <paramref name="useSqlContext"/> is set; otherwise they open their own.
        /// </summary>
        public static DatabaseAdapterObjects CreateDatabaseObjects(ConnectionStrings connectionStrings, int? dataWarehouseTimeout, Guid? databaseID, bool useSqlContext, DatabaseConnectionContext? sqlContext)
        {
            return CreateDatabaseObjects(connectionStrings, dataWarehouseTimeout, databaseID, useSqlContext ? sqlContext : null);
        }

        /// <summary>
        /// The main warehouse's database objects for a caller that works per tenant (the Twilio event store): without a
        /// connection context of the caller's, a given <paramref name="tenantId"/> (the client) or <paramref name="traceId"/>
        /// (the name its trace logging shows) makes the connection's context. <paramref name="isDocumentDb"/> false leaves
        /// document mode to the adapter; this factory makes no document-database objects, so true is not supported.
        /// </summary>
        public static DatabaseAdapterObjects CreateDatabaseObjects(ConnectionStrings connectionStrings, Guid? tenantId, string? traceId, bool isDocumentDb, DatabaseConnectionContext? connectionContext)
        {
            if (isDocumentDb)
            {
                throw PelneRexException.NotSupportedException("CreateDatabaseObjects(isDocumentDb)");
            }
            if (connectionContext == null && (tenantId.HasValue || traceId != null))
            {
                connectionContext = new DatabaseConnectionContext { ClientID = tenantId ?? connectionStrings.ClientID, DatabaseID = MainDatabaseID, ExecutionName = traceId! };
            }
            return CreateDatabaseObjects(connectionStrings, null, MainDatabaseID, connectionContext);
        }

        public static DatabaseAdapterObjects CreateDatabaseObjects(ConnectionStrings connectionStrings, int? dataWarehouseTimeout, AuxiliaryDatabase auxiliaryDatabase, DatabaseConnectionContext? connectionContext = null)
        {
            PluginInfo? plugin = auxiliaryDatabase.PluginID.HasValue ? PluginHelper.GetPlugin(connectionStrings.ClientAccess, auxiliaryDatabase.PluginID.Value) : null;
            IDatabaseAdapter adapter = GetDatabaseAdapter(plugin, auxiliaryDatabase.UseDatabaseAgent);
            var objects = Create(adapter, connectionStrings, auxiliaryDatabase.ConnectionString, dataWarehouseTimeout, auxiliaryDatabase.ID, connectionContext);
            objects.IsPIIVault = auxiliaryDatabase.IsPIIVault;
            objects.Database = new Database
            {
                DatabaseType = DatabaseProviderHelper.GetProviderForPluginID(auxiliaryDatabase.PluginID),
                IsAnonymous = auxiliaryDatabase.IsAnonymous,
                IsPIIVault = auxiliaryDatabase.IsPIIVault
            };
            return objects;
        }

        /// <summary>
        /// The connection details of a client's database: its connection strings and its
        /// database objects (the main warehouse when databaseID is null).
        /// </summary>
        public static DatabaseConnectionDetails CreateDatabaseConnectionDetails(Guid clientID, Guid? databaseID = null, bool allowSystemConnection = false, DatabaseConnectionContext? connectionContext = null)
        {
            ConnectionStrings connectionStrings = ClientAccessHelper.GetConnectionStrings(clientID);
            return new DatabaseConnectionDetails
            {
                ClientID = clientID,
                DatabaseID = databaseID ?? MainDatabaseID,
                ConnectionStrings = connectionStrings,
                DatabaseObjects = CreateDatabaseObjects(connectionStrings, null, databaseID, connectionContext)
            };
        }

        /// <summary>The adapter that the plugin names, wrapped for the database agent when the database is reached through it.</summary>
        private static IDatabaseAdapter GetDatabaseAdapter(PluginInfo? plugin, bool useDatabaseAgent)
        {
            Type? adapterType = plugin == null || string.IsNullOrEmpty(plugin.QualifiedName) ? null : Type.GetType(plugin.QualifiedName);
            if (adapterType == null || Activator.CreateInstance(adapterType) is not IDatabaseAdapter adapter)
            {
                throw DatabaseMappingException.UnknownDatabaseAdapterType();
            }
            return useDatabaseAgent ? new DatabaseAdapterAgent(adapter) : adapter;
        }

        private static DatabaseAdapterObjects Create(IDatabaseAdapter adapter, ConnectionStrings connectionStrings, string connection, int? dataWarehouseTimeout, Guid databaseID, DatabaseConnectionContext? connectionContext)
        {
            adapter.InitializeConfiguration(connectionStrings.OperationDatabase);
            IDatabaseAccess databaseAccess = adapter.CreateDatabaseAccessInstance(connectionStrings, connection, dataWarehouseTimeout ?? connectionStrings.DataWarehouseTimeout);
            if (connectionContext != null)
            {
                databaseAccess.ConnectionContext = connectionContext;
            }
            var queryGenerator = adapter.CreateQueryGeneratorInstance(connectionStrings, new TableJoinList());
            var mapping = adapter.CreateDatabaseMappingInstance(connectionStrings, connection, databaseID);
            return new DatabaseAdapterObjects(queryGenerator, databaseAccess, mapping)
            {
                ClientID = connectionStrings.ClientID,
                DatabaseID = databaseID
            };
        }
    }
}
