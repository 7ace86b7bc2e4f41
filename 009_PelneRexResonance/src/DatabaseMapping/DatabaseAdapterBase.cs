using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// The shared part of the database adapters: the configuration values they name in
    /// StartUpConfigurationSettings (read from the operational database) and
    /// StartUpClusterConfigurationSettings, handed to the database access and query generator
    /// instances they create.
    /// </summary>
    [Serializable]
    public abstract class DatabaseAdapterBase : IDatabaseAdapter
    {
        private Dictionary<string, object> _configurationSettings = new Dictionary<string, object>();
        private Dictionary<string, object> _clusterConfigurationSettings = new Dictionary<string, object>();

        public abstract string AdapterType { get; }

        /// <summary>A new list on each read, so adapters may add their names to it.</summary>
        public virtual List<string> StartUpConfigurationSettings => new List<string>();

        public virtual List<string> StartUpClusterConfigurationSettings => new List<string>();

        public virtual bool HasClusterConfigurationSettings => StartUpClusterConfigurationSettings.Count > 0;

        /// <summary>The values read by the last InitializeConfiguration.</summary>
        protected Dictionary<string, object> ConfigurationSettings => _configurationSettings;

        /// <summary>The values read by the last InitializeClusterConfiguration.</summary>
        protected Dictionary<string, object> ClusterConfigurationSettings => _clusterConfigurationSettings;

        /// <summary>Reads the values named in StartUpConfigurationSettings; names with no value are left out.</summary>
        public virtual void InitializeConfiguration(string operationalDatabaseConnection)
        {
            var names = StartUpConfigurationSettings;
            _configurationSettings = names.Count == 0
                ? new Dictionary<string, object>()
                : ConfigurationHelper.GetValues(operationalDatabaseConnection, names);
        }

        /// <summary>Reads the values named in StartUpClusterConfigurationSettings from the client access database.</summary>
        public virtual void InitializeClusterConfiguration(string clientAccessConnection)
        {
            var names = StartUpClusterConfigurationSettings;
            _clusterConfigurationSettings = names.Count == 0
                ? new Dictionary<string, object>()
                : ConfigurationHelper.GetValues(clientAccessConnection, names);
        }

        public abstract IDatabaseAccess CreateDatabaseAccessInstance(string dataWarehouseDatabaseConnection, int connectionTimeout);

        /// <summary>A database access instance with the adapter's configuration values.</summary>
        public virtual IDatabaseAccess CreateDatabaseAccessInstance(ConnectionStrings connectionSettings, string dataWarehouseDatabaseConnection, int connectionTimeout)
        {
            try
            {
                var databaseAccess = CreateDatabaseAccessInstance(dataWarehouseDatabaseConnection, connectionTimeout);
                InitializeConfiguration(connectionSettings.OperationDatabase);
                databaseAccess.InitializeConfiguration(connectionSettings, _configurationSettings);
                return databaseAccess;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public abstract IQueryGenerator CreateQueryGeneratorInstance(ConnectionStrings connectionStrings, TableJoinList joins);

        public abstract IDatabaseMapping CreateDatabaseMappingInstance(ConnectionStrings connectionStrings, string dataWarehouseDatabaseConnection, Guid databaseID);

        /// <summary>Sets the connection's schemas and applies the configuration values to the generator.</summary>
        public virtual void UpdateQueryGeneratorConfiguration(ConnectionStrings connectionStrings, IQueryGenerator queryGenerator)
        {
            queryGenerator.SetSchema(connectionStrings);
            InitializeConfiguration(connectionStrings.OperationDatabase);
            UpdateQueryGeneratorConfiguration(_configurationSettings, queryGenerator);
        }

        /// <summary>Applies the values to the generator; the adapters apply their own settings.</summary>
        protected virtual void UpdateQueryGeneratorConfiguration(Dictionary<string, object> configurationSettings, IQueryGenerator queryGenerator)
        {
        }
    }
}
