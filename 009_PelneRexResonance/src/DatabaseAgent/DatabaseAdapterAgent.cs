/*
 * Wraps another database adapter. The adapter type, startup settings and query generators come
 * from the wrapped adapter, while database access and mapping objects are always agent-based.
 * Query generator configuration first initializes configuration for the operation database
 * connection, then hands over to the wrapped adapter.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using System.Collections.Concurrent;

namespace PelneRex.Resonance.DatabaseAgent
{
    public class DatabaseAdapterAgent : DatabaseAdapterBase
    {
        /// <summary>
        /// Set once in the constructor and never replaced. Every delegated member reads from it, so
        /// a null passed to the constructor fails on first use.
        /// </summary>
        private readonly IDatabaseAdapter _adapter;

        public DatabaseAdapterAgent(IDatabaseAdapter databaseAdapter)
        {
            _adapter = databaseAdapter;
        }

        public override string AdapterType => _adapter.AdapterType;

        public override List<string> StartUpConfigurationSettings => _adapter.StartUpConfigurationSettings;

        public override bool HasClusterConfigurationSettings => _adapter.HasClusterConfigurationSettings;

        public override List<string> StartUpClusterConfigurationSettings => _adapter.StartUpClusterConfigurationSettings;

        public override void UpdateQueryGeneratorConfiguration(ConnectionStrings connectionStrings, IQueryGenerator queryGenerator)
        {
            try
            {
                // Make sure the configuration is initialized before this.
                InitializeConfiguration(connectionStrings.OperationDatabase);

                _adapter.UpdateQueryGeneratorConfiguration(connectionStrings, queryGenerator);
            }
            catch (Exception ex)
            {
                // A failure in initialization or in the wrapped adapter is logged and then
                // rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        
        public override IDatabaseAccess CreateDatabaseAccessInstance(string dataWarehouseDatabaseConnection, int connectionTimeout)
        {
            // The timeout is handed straight to the new DatabaseAccessAgent.
            return new DatabaseAccessAgent(dataWarehouseDatabaseConnection, connectionTimeout);
        }

        public override IDatabaseMapping CreateDatabaseMappingInstance(ConnectionStrings connectionStrings, string dataWarehouseDatabaseConnection, Guid databaseID)
        {
            // The mapping gets its own agent access, built through CreateDatabaseAccessInstance
            // with a timeout of 0 rather than a value supplied by the caller.
            return new AgentDatabaseMapping(connectionStrings, CreateDatabaseAccessInstance(dataWarehouseDatabaseConnection, connectionTimeout: 0), databaseID);
        }

        public override IQueryGenerator CreateQueryGeneratorInstance(ConnectionStrings connectionStrings, TableJoinList joins)
        {
            return _adapter.CreateQueryGeneratorInstance(connectionStrings, joins);
        }
    }
}
