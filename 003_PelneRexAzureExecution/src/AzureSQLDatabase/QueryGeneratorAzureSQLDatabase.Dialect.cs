using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace PelneRex.Azure.Execution.AzureSQLDatabase
{
    /// <summary>
    /// The Transact-SQL forms of the members that each SQL dialect gives the query generator
    /// (identifiers, types, locking hints, row limits and the simple DDL statements).
    /// </summary>
    [Localizable(false)]
    public partial class QueryGeneratorAzureSQLDatabase
    {
        /// <summary>Money constants are numeric literals in Transact-SQL.</summary>
        public override bool IsMoneyConstantQuoted => false;

        /// <summary>The longest identifier (sysname) Azure SQL Database accepts.</summary>
        public override int MaximumObjectNameLength => 128;

        /// <inheritdoc />
        public override string GetDatabaseObjectIndentifier(string objectName)
        {
            // Empty names and names already in brackets are returned unchanged.
            if (string.IsNullOrWhiteSpace(objectName) || (objectName.StartsWith("[") && objectName.EndsWith("]")))
            {
                return objectName;
            }

            return "[" + objectName.Replace("]", "]]") + "]";
        }

        /// <inheritdoc />
        public override string GetDatabaseType(ColumnDataType dataType, int length, bool isNullable)
        {
            string type;
            switch (dataType)
            {
                case ColumnDataType.String:
                    type = length > 0 && length <= MaximumCharacterLength ? "nvarchar(" + length + ")" : "nvarchar(max)";
                    break;
                case ColumnDataType.Integer:
                    type = "int";
                    break;
                case ColumnDataType.BigInteger:
                    type = "bigint";
                    break;
                case ColumnDataType.Decimal:
                    type = "decimal(18,6)";
                    break;
                case ColumnDataType.Money:
                    type = "money";
                    break;
                case ColumnDataType.Date:
                    type = "date";
                    break;
                case ColumnDataType.Time:
                    type = "time";
                    break;
                case ColumnDataType.DateTime:
                    type = "datetime2";
                    break;
                case ColumnDataType.Bool:
                    type = "bit";
                    break;
                case ColumnDataType.GUID:
                    type = "uniqueidentifier";
                    break;
                case ColumnDataType.XML:
                    type = "xml";
                    break;
                default:
                    type = "nvarchar(max)";
                    break;
            }

            return type + (isNullable ? " NULL" : " NOT NULL");
        }

        /// <summary>JSON is held in nvarchar columns.</summary>
        public override string GetJsonDataType() => "nvarchar(max)";

        /// <summary>The unseparated ISO form, read the same way whatever the session's language or date format.</summary>
        public override string GetFormattedDate(DateTime dateTime) => dateTime.ToString("yyyyMMdd");

        /// <summary>A numbered column in a SELECT ... INTO list.</summary>
        public override string GetIdentityFunction(string schema, string tableName, string identityFieldName)
        {
            return "IDENTITY(int, 1, 1) AS " + GetDatabaseObjectIndentifier(identityFieldName);
        }

        /// <inheritdoc />
        public override void GetQueryStrings_AddColumn(List<string> queries, string schema, string tableName, string columnName, string databaseType, bool isIdentity)
        {
            queries.Add(string.Format("ALTER TABLE {0}.{1} ADD {2} {3}{4}",
                GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(tableName), GetDatabaseObjectIndentifier(columnName),
                databaseType, isIdentity ? " IDENTITY(1,1)" : string.Empty));
        }

        /// <inheritdoc />
        public override string GetQueryString_AlterColumn(string schema, string tableName, string columnName, string databaseType)
        {
            return string.Format("ALTER TABLE {0}.{1} ALTER COLUMN {2} {3}",
                GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(tableName), GetDatabaseObjectIndentifier(columnName), databaseType);
        }

        /// <inheritdoc />
        public override void GetQueryStrings_DropIndexColumn(List<string> queries, string schema, string tableName, string columnName)
        {
            // The index is named IX_<table>_<column>, from the unbracketed names.
            string indexName = "IX_" + tableName.Trim('[', ']') + "_" + columnName.Trim('[', ']');
            queries.Add(string.Format("DROP INDEX IF EXISTS {0} ON {1}.{2}",
                GetDatabaseObjectIndentifier(indexName), GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(tableName)));
        }

        /// <inheritdoc />
        public override string GetQueryString_ChangeInsertIdentityStatus(string schema, string tableName, bool isIndentityInsertOn)
        {
            return string.Format("SET IDENTITY_INSERT {0}.{1} {2}",
                GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(tableName), isIndentityInsertOn ? "ON" : "OFF");
        }

        /// <inheritdoc />
        public override List<string> GetQueryStrings_RenameTable(string schema, string oldTableName, string newTableName)
        {
            // sp_rename takes the old name qualified and the new name bare.
            string oldName = GetDatabaseObjectIndentifier(schema) + "." + GetDatabaseObjectIndentifier(oldTableName);
            return new List<string> { string.Format("EXEC sp_rename N'{0}', N'{1}'", oldName.Replace("'", "''"), newTableName.Trim('[', ']').Replace("'", "''")) };
        }

        /// <inheritdoc />
        public override string GetQueryString_CurrentTimeStamp() => "GETDATE()";

        /// <summary>Adds the NOLOCK table hint after the table (and its alias).</summary>
        public override string GetQueryString_NoLock(string query) => query + " WITH (NOLOCK)";

        /// <summary>Adds the ROWLOCK table hint after the table (and its alias).</summary>
        public override string GetQueryString_RowLock(string query) => query + " WITH (ROWLOCK)";

        /// <summary>Limits the statement to its first count rows with TOP, placed after SELECT (and DISTINCT).</summary>
        public override string GetQueryString_TakeTop(string selectStatement, long count)
        {
            return new Regex(@"^(\s*SELECT(\s+DISTINCT)?)\s", RegexOptions.IgnoreCase)
                .Replace(selectStatement, "$1 TOP (" + count + ") ", 1);
        }

        /// <inheritdoc />
        public override string RenameSelectReturnValue(string databaseColumnName, string datasetColumnName)
        {
            return databaseColumnName + " AS " + GetDatabaseObjectIndentifier(datasetColumnName);
        }

        /// <summary>Object names compare without case under the default collation, so the name is kept as given.</summary>
        public override string StandardizeOfferHistoryTableName(string tableName) => tableName;

        /// <summary>
        /// Reads the map attribute's key, a dotted path such as "a.b", from the JSON text in its column with
        /// JSON_VALUE, cast to the attribute's own data type where it has one.
        /// </summary>
        public override string GetAttributeMapSyntax(AttributeMapItem attribute, string alias)
        {
            var column = string.IsNullOrEmpty(alias) ? attribute.Column.FullDBName(this) : alias + "." + attribute.Column.ShortDBName(this);
            string path = "$." + string.Join(".", (attribute.KeyValue?.ToString() ?? string.Empty)
                .Split('.', StringSplitOptions.RemoveEmptyEntries)
                .Select(x => "\"" + x.Replace("'", "''").Replace("\"", "\\\"") + "\""));
            string sql = string.Format("JSON_VALUE({0}, '{1}')", column, path);

            switch (attribute.UserDefinedDatatype)
            {
                case ColumnDataType.Integer:
                case ColumnDataType.BigInteger:
                case ColumnDataType.Decimal:
                case ColumnDataType.Money:
                case ColumnDataType.Date:
                case ColumnDataType.DateTime:
                case ColumnDataType.Bool:
                    sql = "CAST(" + sql + " AS " + GetDatabaseType(attribute.UserDefinedDatatype, 0, true).Replace(" NULL", string.Empty) + ")";
                    break;
            }

            return sql;
        }
    }
}
