using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PelneRex.Azure.Execution.AzureSQLDatabase
{
    /// <summary>
    /// This plugin handles operations allowing PelneRex to interact directly with an Azure SqlDatabase.
    /// </summary>
    [Serializable()]
    [ResonancePlugin("F2E6867E-3571-4557-BFBD-BFA1B4B3BD12",
                             TitleKey = "PelneRex.Plugins.Globalization.Shared.AzureSQLDatabaseDataAdapter",
                             Type = "Database Adapter",
                             IsEnabledByDefault = false,
                             IsAdministrationRequired = false,
                             DescriptionKey = "PelneRex.Plugins.Globalization.Shared.AllowsPelneRexInteractionToQueryAzureSQLDatabase")]
    public class DatabaseAdapterAzureSQLDatabase : DatabaseAdapterBase
    {
        /// <summary>
        /// Registers the Azure SQL adapter; the settings listed below are read at startup and
        /// passed into the access and query generator instances.
        /// </summary>
        public override string AdapterType => "AzureSQLDatabase";

        public override List<string> StartUpConfigurationSettings
        {
            get
            {
                // Appends to the list returned by the base; if the base returns a shared instance,
                // each read adds the names again.
                List<string> list = base.StartUpConfigurationSettings;
                list.Add("DatabaseInsertBatchLimit");
                list.Add("DatabaseSpecificRetryableErrorEnabled");
                list.Add("SQLServerUseCreateTableInsert");
                list.Add("SQLServerUseCountBig");
                list.Add("SQLServerIndexTempTables");
                list.Add("SQLServerUseColumnStoreIndexTempTables");
                list.Add("SQLServerUseIdentityTempTables");
                list.Add("SQLServerUseSelectIntoOverUpdate");
                list.Add("SQLServerUseTabLockHint");
                list.Add("SQLServerUseWildcardCount");
                list.Add("SQLServerUseCrossApplyOHStatesInsert");
                list.Add("OfferHistoryStatesInsertBatchLimit");
                return list;
            }
        }

        /// <summary>
        /// Connection timeout is passed through here but not in the mapping instance below, which
        /// uses the base default.
        /// </summary>
        public override IDatabaseAccess CreateDatabaseAccessInstance(string dataWarehouseDatabaseConnection, int connectionTimeout)
        {
            return new DatabaseAccessAzureSQLDatabase(dataWarehouseDatabaseConnection, connectionTimeout);
        }

        public override IDatabaseMapping CreateDatabaseMappingInstance(ConnectionStrings connectionStrings, string dataWarehouseDatabaseConnection, Guid databaseID)
        {
            return new DatabaseMappingAzureSQLDatabase(connectionStrings, new DatabaseAccessAzureSQLDatabase(dataWarehouseDatabaseConnection), databaseID);
        }

        public override IQueryGenerator CreateQueryGeneratorInstance(ConnectionStrings connectionStrings, TableJoinList joins)
        {
            // Configuration failures are logged and the generator is still returned with its
            // default settings.
            QueryGeneratorAzureSQLDatabase queryGeneratorAzureSQLDatabase = new QueryGeneratorAzureSQLDatabase(joins);

            try
            {
                UpdateQueryGeneratorConfiguration(connectionStrings, queryGeneratorAzureSQLDatabase);
            }
            catch (Exception caught)
            {
                LoggerHelper.Log(caught.Message, TraceEventType.Error);
            }

            return queryGeneratorAzureSQLDatabase;
        }

        /// <summary>
        /// Casts rely on values already being boxed int or bool; a wrong type throws, is logged,
        /// and skips every setting after it, leaving earlier ones applied.
        /// </summary>
        protected override void UpdateQueryGeneratorConfiguration(Dictionary<string, object> configurationSettings, IQueryGenerator queryGenerator)
        {
            try
            {
                base.UpdateQueryGeneratorConfiguration(configurationSettings, queryGenerator);

                QueryGeneratorAzureSQLDatabase queryGeneratorAzureSQLDatabase = (QueryGeneratorAzureSQLDatabase)queryGenerator;

                // Batch limits are applied as given; zero or negative values are not checked here.
                if (configurationSettings.TryGetValue("DatabaseInsertBatchLimit", out var value1) && value1 != null)
                {
                    queryGeneratorAzureSQLDatabase.InsertBatchLimit = (int)value1;
                }

                if (configurationSettings.TryGetValue("SQLServerUseCreateTableInsert", out var value2) && value2 != null)
                {
                    queryGeneratorAzureSQLDatabase.UseCreateTableInsert = (bool)value2;
                }

                if (configurationSettings.TryGetValue("SQLServerUseCountBig", out var value3) && value3 != null)
                {
                    queryGeneratorAzureSQLDatabase.UseCountBig = (bool)value3;
                }

                if (configurationSettings.TryGetValue("SQLServerUseColumnStoreIndexTempTables", out var value4) && value4 != null)
                {
                    queryGeneratorAzureSQLDatabase.UseColumnStoreIndexTempTables = (bool)value4;
                }

                if (configurationSettings.TryGetValue("SQLServerUseIdentityTempTables", out var value5) && value5 != null)
                {
                    queryGeneratorAzureSQLDatabase.UseIdentityTempTables = (bool)value5;
                }

                if (configurationSettings.TryGetValue("SQLServerUseSelectIntoOverUpdate", out var value6) && value6 != null)
                {
                    queryGeneratorAzureSQLDatabase.UseSelectIntoOverUpdate = (bool)value6;
                }

                if (configurationSettings.TryGetValue("SQLServerUseTabLockHint", out var value7) && value7 != null)
                {
                    queryGeneratorAzureSQLDatabase.UseTabLockHint = (bool)value7;
                }

                if (configurationSettings.TryGetValue("SQLServerIndexTempTables", out var value8) && value8 != null)
                {
                    queryGeneratorAzureSQLDatabase.CreateIndexesOnTempTables = (bool)value8;
                }

                if (configurationSettings.TryGetValue("SQLServerUseWildcardCount", out var value9) && value9 != null)
                {
                    queryGeneratorAzureSQLDatabase.EnforceWildcardCount = (bool)value9;
                }

                // Uses the indexer after ContainsKey, the same result as TryGetValue with one more
                // lookup.
                if (configurationSettings.ContainsKey("SQLServerUseCrossApplyOHStatesInsert") && configurationSettings["SQLServerUseCrossApplyOHStatesInsert"] != null)
                {
                        queryGeneratorAzureSQLDatabase.UseCrossApplyOhStatesInsert = (bool)configurationSettings["SQLServerUseCrossApplyOHStatesInsert"];
                }

                if (configurationSettings.ContainsKey("OfferHistoryStatesInsertBatchLimit") && configurationSettings["OfferHistoryStatesInsertBatchLimit"] != null)
                {
                    queryGeneratorAzureSQLDatabase.OfferHistoryStatesInsertBatchLimit = (int)configurationSettings["OfferHistoryStatesInsertBatchLimit"];
                }
            }
            catch (Exception caught)
            {
                LoggerHelper.Log(caught.Message, TraceEventType.Error);
            }
        }
    }
}
