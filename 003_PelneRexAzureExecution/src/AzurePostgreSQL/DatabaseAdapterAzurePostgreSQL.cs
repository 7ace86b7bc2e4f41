/*
 * Registers the Azure PostgreSQL database adapter as a plugin and serves as the factory for its
 * database access, database mapping and query generator objects. It adds
 * DisableDatabaseObjectQualification and PostgresUseReplicaIdentity to the start-up settings and
 * copies both onto each query generator it builds. These are the same flags the access class reads
 * for its own identifier quoting.
 */
using LocalizableAttribute = System.ComponentModel.LocalizableAttribute;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;

namespace PelneRex.Azure.Execution.AzurePostgreSQL
{
    /// <summary>
    /// The plugin attribute leaves the adapter disabled by default and usable without
    /// administration.
    /// </summary>
    [Serializable]
    
    [ResonancePlugin("9497A8D5-13A7-4D15-86F3-5B06AF985C2A",
        Type = "Database Adapter",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.AzurePostgreSQLDataAdapter",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.AllowsPelneRexInteractionToQueryAzurePostgreSQL",
        IsEnabledByDefault = false,
        IsAdministrationRequired = false)]
    public class DatabaseAdapterAzurePostgreSQL : DatabaseAdapterBase
    {
        public override string AdapterType => "AzurePostgreSQL";

        [Localizable(false)]
        public override List<string> StartUpConfigurationSettings
        {
            get
            {
                // The two keys are appended to whatever list the base returns, so start-up
                // configuration also collects them.
                var settings = base.StartUpConfigurationSettings;
                settings.Add("DisableDatabaseObjectQualification");
                settings.Add("PostgresUseReplicaIdentity");
                return settings;
            }
        }

        public override IDatabaseAccess CreateDatabaseAccessInstance(string dataWarehouseDatabaseConnection, int connectionTimeout)
        {
            var connection = new DatabaseAccessAzurePostgreSQL(dataWarehouseDatabaseConnection, connectionTimeout);
            return connection;
        }

        public override IDatabaseMapping CreateDatabaseMappingInstance(ConnectionStrings connectionStrings,
            string dataWarehouseDatabaseConnection, Guid databaseId)
        {
            // The mapping gets its own access object, built without a timeout argument, unlike the
            // one from CreateDatabaseAccessInstance.
            return new DatabaseMappingAzurePostgreSQL(
                connectionStrings, 
                new DatabaseAccessAzurePostgreSQL(dataWarehouseDatabaseConnection), 
                databaseId);
        }

        public override IQueryGenerator CreateQueryGeneratorInstance(ConnectionStrings connectionStrings, TableJoinList joins)
        {
            var queryGenerator = new QueryGeneratorAzurePostgreSQL(joins);

            // A configuration failure is logged by its message only, and the generator is still
            // returned with whatever flags were set before the error.
            try
            {
                UpdateQueryGeneratorConfiguration(connectionStrings, queryGenerator);
            }
            catch(Exception ex)
            {
                LoggerHelper.Log(ex.Message, TraceEventType.Error, "Business Error");
            }

            return queryGenerator;
        }

        protected override void UpdateQueryGeneratorConfiguration(Dictionary<string, object> configurationSettings, IQueryGenerator queryGenerator)
        {
            base.UpdateQueryGeneratorConfiguration(configurationSettings, queryGenerator);

            try
            {
                // Each key applies only when it is present and non-null. The casts throw if the
                // generator is not a QueryGeneratorAzurePostgreSQL or the value is not a boxed
                // bool, and a throw on the first flag skips the second.
                if (configurationSettings.TryGetValue("DisableDatabaseObjectQualification", out object value) && value != null)
                {
                    ((QueryGeneratorAzurePostgreSQL) queryGenerator).DisableDatabaseObjectQualification = (bool)value;
                }

                if (configurationSettings.TryGetValue("PostgresUseReplicaIdentity", out object useReplicaIdentity) && useReplicaIdentity != null)
                {
                    ((QueryGeneratorAzurePostgreSQL)queryGenerator).PostgresUseReplicaIdentity = (bool)useReplicaIdentity;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex.Message, TraceEventType.Error, "Business Error");
            }
        }
    }
}
