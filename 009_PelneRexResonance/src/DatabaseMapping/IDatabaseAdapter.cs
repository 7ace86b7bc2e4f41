using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// A database adaptor is particular per implementation, typically created
    /// by <see cref="IDatabaseMappingPlugin"/>.
    /// </summary>
    public interface IDatabaseAdapter : IDataSourceAdaptor
    {
        /// <summary>
        /// Returns the list of settings that should be part of the startup configuration.
        /// </summary>
        List<string> StartUpConfigurationSettings { get; }

        /// <summary>
        /// Returns the list of cluster settings that should be part of the startup configuration.
        /// </summary>
        List<string> StartUpClusterConfigurationSettings { get; }

        /// <summary>
        /// Returns true if the later call to InitializeClusterConfiguration should be run.
        /// All database adapters SHOULD implement InitializeClusterConfiguration, but if
        /// they don't actually do any cluster-related work, this SHOULD return false.
        /// </summary>
        bool HasClusterConfigurationSettings { get; }

        /// <summary>
        /// This method should initialize the configuration settings required for this
        /// database adapter to work. The base database connection string will typically be
        /// sufficient for connecting to the server, though the configuration setting may also
        /// query the configuration table for values.
        /// </summary>
        void InitializeConfiguration(string operationalDatabaseConnection);

        /// <summary>
        /// Like InitializeConfiguration, but configures the environment for talking to
        /// the cluster management database (which may not be the same database as the
        /// main operational database).
        /// </summary>
        void InitializeClusterConfiguration(string clientAccessConnection);

        /// <summary>
        /// Creates a <see cref="IDatabaseAccess"/>, which is used throughout the Resonance stack
        /// for the configuration, custom queries, and associated purposes, as opposed to
        /// <see cref="CreateQueryGeneratorInstance(ConnectionStrings, TableJoinList)"/>
        /// which is used for standard queries.
        /// </summary>
        IDatabaseAccess CreateDatabaseAccessInstance(string dataWarehouseDatabaseConnection, int connectionTimeout);

        /// <summary>
        /// Creates a <see cref="IDatabaseAccess"/>, which is used throughout the Resonance stack
        /// for the configuration, custom queries, and associated purposes, as opposed to
        /// <see cref="CreateQueryGeneratorInstance(ConnectionStrings, TableJoinList)"/>
        /// which is used for standard queries.
        /// 
        /// This version passes the entire connection strings list into the operation in case
        /// it needs to observe connection strings besides the base connection string. But
        /// in general it SHOULD still respect the base connection string.
        /// </summary>
        IDatabaseAccess CreateDatabaseAccessInstance(ConnectionStrings connectionSettings, string dataWarehouseDatabaseConnection, int connectionTimeout);

        /// <summary>
        /// Creates a query generator for generating queries from transform definitions.
        /// </summary>
        IQueryGenerator CreateQueryGeneratorInstance(ConnectionStrings connectionStrings, TableJoinList joins);

        /// <summary>
        /// Creates a database mapping instance for creating and updating databases based
        /// on the information defined in transform definitions.
        /// </summary>
        IDatabaseMapping CreateDatabaseMappingInstance(ConnectionStrings connectionStrings, string dataWarehouseDatabaseConnection, Guid databaseID);

        /// <summary>
        /// Updates the query generator's configuration settings, which are typically stored
        /// in the <see cref="ConnectionStrings"/>.
        /// </summary>
        void UpdateQueryGeneratorConfiguration(ConnectionStrings connectionStrings, IQueryGenerator queryGenerator);
    }
}
