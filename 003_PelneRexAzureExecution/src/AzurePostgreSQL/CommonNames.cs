/*
 * Holds the names of embedded SQL script resources as constants; each value must match its
 * resource name character for character.
 */
namespace PelneRex.Azure.Execution.AzurePostgreSQL
{
    using System.ComponentModel;

    [Localizable(false)]
    public static class CommonNames
    {
        public const string ResourceSqlAllTablesAndViews = "NonTranslatable.sql_alltablesandviews.sql";
        public const string ResourceSqlAllColumnsFilterByTable = "NonTranslatable.sql_allcolumnsfilterebytable.sql";
        public const string ResourceSqlAllColumns = "NonTranslatable.sql_allcolumns.sql";
    }
}
