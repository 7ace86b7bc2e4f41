using PelneRex.Azure.Execution.AzurePostgreSQL;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.ClientAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Azure.Execution.AzureDatabaseMySQL
{
    /// <summary>
    /// QueryGenerator for Azure Database for MySQL (and MariaDB). The queries are the ANSI SQL that the
    /// PostgreSQL generator writes; MySQL's own forms replace it where the two differ: back-quoted
    /// identifiers, string constants with their backslashes escaped, booleans as 1/0, the column types
    /// of AzureDatabaseMySQLDataTypes, sequences read with NEXT VALUE FOR, upserts with
    /// ON DUPLICATE KEY UPDATE and the schema being the database.
    /// </summary>
    [Serializable]
    [Localizable(false)]
    public class QueryGeneratorAzureDatabaseMySQL : QueryGeneratorAzurePostgreSQL
    {
        public QueryGeneratorAzureDatabaseMySQL(TableJoinList joinList)
            : base(joinList)
        {
        }

        /// <summary>Booleans are tinyint(1) columns, compared with 1 and 0.</summary>
        public override bool IsBooleanConstantQuoted => false;

        /// <summary>MySQL names may be 64 characters long.</summary>
        public override int MaximumObjectNameLength => 64;

        public override bool IsAttributeXMLSQLSupported => false;

        public override IQueryGenerator Clone(TableJoinList joinList)
        {
            var cloned = new QueryGeneratorAzureDatabaseMySQL(joinList);
            CloneBaseProperties(cloned);
            return cloned;
        }

        /// <summary>The schema is the database: the connection's default schema, else its database.</summary>
        public override void SetSchema(ConnectionStrings connectionStrings)
        {
            DefaultSchema = connectionStrings.DefaultSchema ?? string.Empty;
            WriteSchema = string.IsNullOrWhiteSpace(connectionStrings.WriteSchema) ? DefaultSchema : connectionStrings.WriteSchema;
            DataImportSchema = string.IsNullOrWhiteSpace(connectionStrings.DataImportSchema) ? WriteSchema : connectionStrings.DataImportSchema;
            PIIVaultSchema = connectionStrings.PIIVaultSchema ?? string.Empty;
            AdditionalSchema = connectionStrings.AdditionalSchema ?? new List<string>();
        }

        /// <summary>The name in back quotes (a name already in back quotes or blank stays as it is).</summary>
        public override string GetDatabaseObjectIndentifier(string objectName)
        {
            if (string.IsNullOrWhiteSpace(objectName) || (objectName.Length > 1 && objectName.StartsWith("`") && objectName.EndsWith("`")))
            {
                return objectName;
            }

            return "`" + objectName.Trim('"', '`').Replace("`", "``") + "`";
        }

        /// <summary>Quotes doubled and backslashes escaped, as MySQL reads them in string literals.</summary>
        public override string ValidateStringConstant(string constant)
        {
            return constant.Replace("\\", "\\\\").Replace("'", "''");
        }

        public override string GetBoolConstantValue(bool val) => val ? "1" : "0";

        public override string GetDatabaseType(ColumnDataType dataType, int length, bool isNullable)
        {
            return AzureDatabaseMySQLDataTypes.ConvertFromNORTALIADataType(dataType, length, isNullable);
        }

        public override string GetJsonDataType() => "JSON";

        /// <summary>The table's sequence, as AddIdentityInitializationQueries creates it.</summary>
        public override string GetIdentityFunction(string schema, string tableName, string identityFieldName)
        {
            // The PostgreSQL form is NEXTVAL('<sequence>'); MySQL names the sequence itself.
            string nextValue = base.GetIdentityFunction(schema, tableName, identityFieldName);
            return "NEXT VALUE FOR " + nextValue.Substring("NEXTVAL('".Length, nextValue.Length - "NEXTVAL('".Length - "')".Length);
        }

        /// <summary>INSERT ... ON DUPLICATE KEY UPDATE on the table's unique keys.</summary>
        public override void GetQueryStrings_UpsertValueRow(List<string> queries, DatabaseTable upsertTable, List<AttributeConstant> constants, List<string> keyFields)
        {
            var named = constants.Where(c => !string.IsNullOrEmpty(c.DatabaseColumnName)).ToList();
            string columns = string.Join(", ", named.Select(c => GetDatabaseObjectIndentifier(c.DatabaseColumnName)));
            string values = string.Join(", ", named.Select(c => c.DatabaseName(string.Empty, this)));
            var update = named.Where(c => !keyFields.Any(k => string.Equals(k, c.DatabaseColumnName, StringComparison.OrdinalIgnoreCase)))
                .Select(c => GetDatabaseObjectIndentifier(c.DatabaseColumnName) + " = VALUES(" + GetDatabaseObjectIndentifier(c.DatabaseColumnName) + ")").ToList();
            queries.Add(update.Count > 0
                ? string.Format("INSERT INTO {0} ({1}) VALUES ({2}) ON DUPLICATE KEY UPDATE {3}", upsertTable.FullDBName(this), columns, values, string.Join(", ", update))
                : string.Format("INSERT IGNORE INTO {0} ({1}) VALUES ({2})", upsertTable.FullDBName(this), columns, values));
        }
    }
}
