/*
 * Plugs the Azure SQL Database back end into the host's adapter model. Each factory method builds
 * the matching data-access, mapping or query-generator object for that back end. Query generators
 * get their tuning flags from a settings dictionary after they are built.
 * StartUpConfigurationSettings names the extra keys this adapter reads on top of the base ones.
 * Those keys are handed on to either the query generator or
 * DatabaseAccessAzureSQLDatabase.InitializeConfiguration.
 */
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
        public override string AdapterType => "AzureSQLDatabase";

        /// <summary>
        /// Takes the list the base returns and appends twelve keys to it.
        /// DatabaseSpecificRetryableErrorEnabled is not applied in this class;
        /// DatabaseAccessAzureSQLDatabase.InitializeConfiguration reads it.
        /// SQLServerUseCreateTableInsert is read both there and by the query generator.
        /// </summary>
        public override List<string> StartUpConfigurationSettings
        {
            get
            {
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

        public override IDatabaseAccess CreateDatabaseAccessInstance(string dataWarehouseDatabaseConnection, int connectionTimeout)
        {
            // The connection timeout is passed through here, unlike the mapping instance below.
            return new DatabaseAccessAzureSQLDatabase(dataWarehouseDatabaseConnection, connectionTimeout);
        }

        public override IDatabaseMapping CreateDatabaseMappingInstance(ConnectionStrings connectionStrings, string dataWarehouseDatabaseConnection, Guid databaseID)
        {
            // The access object made here uses the single-argument constructor, so it keeps the
            // base class's default connection timeout.
            return new DatabaseMappingAzureSQLDatabase(connectionStrings, new DatabaseAccessAzureSQLDatabase(dataWarehouseDatabaseConnection), databaseID);
        }

        public override IQueryGenerator CreateQueryGeneratorInstance(ConnectionStrings connectionStrings, TableJoinList joins)
        {
            QueryGeneratorAzureSQLDatabase queryGeneratorAzureSQLDatabase = new QueryGeneratorAzureSQLDatabase(joins);

            // If configuration fails, the error is only logged and the generator is still
            // returned. Any settings applied before the failure stay set; later ones keep their
            // defaults.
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
        /// Each key is applied only when it is present and its value is not null. Values are
        /// unboxed with direct casts, so the boxed type must match exactly: an Int64 stored under
        /// DatabaseInsertBatchLimit throws InvalidCastException, for example. That exception is
        /// caught below and logged, and every key after the failing one is skipped.
        /// </summary>
        protected override void UpdateQueryGeneratorConfiguration(Dictionary<string, object> configurationSettings, IQueryGenerator queryGenerator)
        {
            try
            {
                // Base settings go first, so the Azure-specific values below win wherever both set
                // the same property.
                base.UpdateQueryGeneratorConfiguration(configurationSettings, queryGenerator);

                // Throws if the caller passes a generator of another type; the catch below logs it
                // and nothing after this line is applied.
                QueryGeneratorAzureSQLDatabase queryGeneratorAzureSQLDatabase = (QueryGeneratorAzureSQLDatabase)queryGenerator;

                if (configurationSettings.TryGetValue("DatabaseInsertBatchLimit", out var insertBatchLimit) && insertBatchLimit != null)
                {
                    queryGeneratorAzureSQLDatabase.InsertBatchLimit = (int)insertBatchLimit;
                }

                if (configurationSettings.TryGetValue("SQLServerUseCreateTableInsert", out var useCreateTableInsert) && useCreateTableInsert != null)
                {
                    queryGeneratorAzureSQLDatabase.UseCreateTableInsert = (bool)useCreateTableInsert;
                }

                if (configurationSettings.TryGetValue("SQLServerUseCountBig", out var useCountBig) && useCountBig != null)
                {
                    queryGeneratorAzureSQLDatabase.UseCountBig = (bool)useCountBig;
                }

                if (configurationSettings.TryGetValue("SQLServerUseColumnStoreIndexTempTables", out var useColumnStoreIndexTempTables) && useColumnStoreIndexTempTables != null)
                {
                    queryGeneratorAzureSQLDatabase.UseColumnStoreIndexTempTables = (bool)useColumnStoreIndexTempTables;
                }

                if (configurationSettings.TryGetValue("SQLServerUseIdentityTempTables", out var useIdentityTempTables) && useIdentityTempTables != null)
                {
                    queryGeneratorAzureSQLDatabase.UseIdentityTempTables = (bool)useIdentityTempTables;
                }

                if (configurationSettings.TryGetValue("SQLServerUseSelectIntoOverUpdate", out var useSelectIntoOverUpdate) && useSelectIntoOverUpdate != null)
                {
                    queryGeneratorAzureSQLDatabase.UseSelectIntoOverUpdate = (bool)useSelectIntoOverUpdate;
                }

                if (configurationSettings.TryGetValue("SQLServerUseTabLockHint", out var useTabLockHint) && useTabLockHint != null)
                {
                    queryGeneratorAzureSQLDatabase.UseTabLockHint = (bool)useTabLockHint;
                }

                // The key names differ from the property names here and for
                // SQLServerUseWildcardCount, which sets EnforceWildcardCount.
                if (configurationSettings.TryGetValue("SQLServerIndexTempTables", out var indexTempTables) && indexTempTables != null)
                {
                    queryGeneratorAzureSQLDatabase.CreateIndexesOnTempTables = (bool)indexTempTables;
                }

                if (configurationSettings.TryGetValue("SQLServerUseWildcardCount", out var useWildcardCount) && useWildcardCount != null)
                {
                    queryGeneratorAzureSQLDatabase.EnforceWildcardCount = (bool)useWildcardCount;
                }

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
