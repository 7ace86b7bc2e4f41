/*
 * Collects string constants for the Azure SQL Database code: names of embedded SQL script
 * resources, then keys for settings given as JSON properties or override values. A class named
 * CommonNames also exists for PostgreSQL, and only the namespace keeps the two apart.
 */
namespace PelneRex.Azure.Execution.AzureSQLDatabase
{
    using System.ComponentModel;

    [Localizable(false)]
    public static class CommonNames
    {
        public const string ResourceSqlAllTableJoins = "NonTranslatable.sql_alltablejoins.sql";
        public const string ResourceSqlAllPrimaryKeys = "NonTranslatable.sql_allprimarykeys.sql";
        public const string ResourceSqlAllColumns = "NonTranslatable.sql_allcolumns.sql";
        public const string ResourceSqlAllTableColumns = "NonTranslatable.sql_alltablecolumns.sql";
        public const string ResourceSqlAllTablesAndViews = "NonTranslatable.sql_alltablesandviews.sql";
        // Json properties and Override Values
        public const string SqlServerUseCreateTableInsert = "SQLServerUseCreateTableInsert";
        public const string SqlServerUseCountBig = "SQLServerUseCountBig";
        public const string SqlServerUseColumnStoreIndexTempTables = "SQLServerUseColumnStoreIndexTempTables";
        public const string SqlServerUseIdentityTempTables = "SQLServerUseIdentityTempTables";
        public const string SqlServerUseSelectIntoOverUpdate = "SQLServerUseSelectIntoOverUpdate";
        public const string SqlServerUseTabLockHint = "SQLServerUseTabLockHint";
        public const string SqlServerUseCrossApplyOhStatesInsert = "SQLServerUseCrossApplyOHStatesInsert";
        public const string OfferHistoryStatesInsertBatchLimit = "OfferHistoryStatesInsertBatchLimit";
        public const string SqlServerIndexTempTables = "SQLServerIndexTempTables";
        public const string SqlServerUseWildcardCount = "SQLServerUseWildcardCount";
        /// <summary>
        /// Unlike most keys above them, these last two keys carry no SQLServer prefix.
        /// </summary>
        public const string DatabaseInsertBatchLimit = "DatabaseInsertBatchLimit";
        public const string DatabaseSpecificRetryableErrorEnabled = "DatabaseSpecificRetryableErrorEnabled";

        public const string OutputName = "OutputName";
    }
}
