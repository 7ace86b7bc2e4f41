/*
 * Supplies the Azure SQL Database dialect to the shared SQL query generator by overriding its
 * capability flags and a few query builders. The constructor switches the optional features off,
 * and the public flags then drive overrides such as the count function, index creation and
 * create-table-as support. Sampled tables are built with SELECT INTO under an explicit schema
 * rather than as temp tables. When the sampler has no unique ID of its own, one is added
 * afterwards, either by a counter-based column fill or by the base class's identity helper.
 */
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;

namespace PelneRex.Azure.Execution.AzureSQLDatabase
{
    [Serializable]
    public partial class QueryGeneratorAzureSQLDatabase : QueryGeneratorSQLBase
    {
        public const int MaximumCharacterLength = 4000;

        public QueryGeneratorAzureSQLDatabase(TableJoinList joinList) : base(joinList)
        {
            // Leaves every optional dialect feature off, so each must be enabled by setting its
            // property after construction.
            InsertBatchLimit = 0;
            UseCreateTableInsert = false;
            UseTabLockHint = false;
            CreateIndexesOnTempTables = false;
            EnforceWildcardCount = false;
            UseCrossApplyOhStatesInsert = false;
            OfferHistoryStatesInsertBatchLimit = 0;
        }

        public bool UseTabLockHint { get; set; }
        public bool UseCreateTableInsert { get; set; }

        public bool UseCountBig { get; set; }

        public bool UseColumnStoreIndexTempTables { get; set; }

        public bool CreateIndexesOnTempTables { get; set; }

        public bool EnforceWildcardCount { get; set; }

        public bool UseCrossApplyOhStatesInsert { get; set; }

        /// <summary>
        /// Both flags must agree: CreateIndexesOnTempTables true with UseColumnStoreIndexTempTables
        /// true yields false.
        /// </summary>
        public override bool IsCreatingIndexOnTempTables => CreateIndexesOnTempTables && !UseColumnStoreIndexTempTables;

        public override bool UseWildcardCount => EnforceWildcardCount;

        protected override bool AddUniqueIDPostTableCreation => true;

        protected override string TempTablePrefix => string.Empty;

        public override bool AreTempTablesSupported => false;

        public override bool IsBooleanConstantQuoted => false;

        public override bool IsIndexingSupported => true;

        public override bool IsIdentityFieldSupported => true;

        /// <summary>
        /// Returns "COUNT_BIG" through BigCountSyntax when UseCountBig is set, otherwise plain
        /// "COUNT".
        /// </summary>
        public override string StandardCountSyntax => UseCountBig ? BigCountSyntax : "COUNT";

        protected override bool IsSelectIntoOverUpdateSupported => true;

        protected override bool IsIdentityTempTablesSupported => true;

        protected override string BigCountSyntax => "COUNT_BIG";

        /// <summary>
        /// Inverted flag: turning on UseCreateTableInsert disables the SELECT INTO path.
        /// </summary>
        protected override bool IsCreateTableAsSupported => !UseCreateTableInsert;

        /// <summary>
        /// Adds no extra statements before or after the sample select in this dialect.
        /// </summary>
        protected override void DataSampler_AddPostSelectQueries(IDataSampler sampler, List<string> queries, string schema, string tableName)
        {
        }

        protected override void DataSampler_AddPreSelectQueries(IDataSampler sampler, List<string> queries, string schema, string tableName)
        {
        }

        protected override string GetQueryString_CreateTableAs(string columnsToSelect, string fromClauses, string schema, string tableName, out string newTableName)
        {
            try
            {
                // The name passes through unchanged because TempTablePrefix is empty.
                newTableName = tableName;
                // Placeholder order differs from argument order: columns "a", from "t", table "x",
                // schema "dbo" produce "SELECT a INTO dbo.x FROM t".
                return string.Format("SELECT {0} INTO {3}.{1} FROM {2}", columnsToSelect, newTableName, fromClauses, schema);
            }
            catch (Exception ex)
            {
                // Logs the error, then rethrows it with its original stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        [Localizable(false)]
        protected override void GetDataSampleQueries_AddUniqueID(List<string> queries, IDataSampler sampler, string schema, string tableName)
        {
            if (sampler.OverrideUniqueID != null)
            {
                // We already have a unique ID to use, and don't need to generate one.
                return;
            }

            // Adds the column as nullable, numbers the rows, then makes it NOT NULL; a NOT NULL
            // column without a default can't be added to a table that already has rows. The UPDATE
            // assigns 1, 2, 3 and so on through the running variable, and MAXDOP 1 keeps the
            // numbering in one thread.
            if (!this.UseIdentityTempTables)
            {
                queries.Add(string.Format("ALTER TABLE {2}.{0} ADD {1} int NULL", 
                    GetDatabaseObjectIndentifier(tableName),
                    GetDatabaseObjectIndentifier(sampler.UniqueIDName),
                    GetDatabaseObjectIndentifier(schema)));
                queries.Add(string.Format("DECLARE @intCounter int SET @intCounter = 0 UPDATE {2}.{0} SET @intCounter = {1} = @intCounter + 1  OPTION (MAXDOP 1)", 
                    GetDatabaseObjectIndentifier(tableName), GetDatabaseObjectIndentifier(sampler.UniqueIDName),
                    GetDatabaseObjectIndentifier(schema)));
                queries.Add(string.Format("ALTER TABLE {2}.{0} ALTER COLUMN {1} int NOT NULL", 
                    GetDatabaseObjectIndentifier(tableName), GetDatabaseObjectIndentifier(sampler.UniqueIDName),
                    GetDatabaseObjectIndentifier(schema)));
                return;
            }

            // With identity temp tables enabled, the base helper adds the ID instead.
            GetDataSampleQueries_AddUniqueIDUsingIdentity(queries, sampler, schema, tableName);
        }
    }
}
