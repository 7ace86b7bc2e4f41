using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PelneRex.Azure.Execution.AzurePostgreSQL
{
    /// <summary>
    /// The PostgreSQL forms of the remaining members of the query generator contract: capabilities,
    /// literals (dates, times, booleans), table creation, upserts, counters, identity sequences and the
    /// offer-history state imports.
    /// </summary>
    public partial class QueryGeneratorAzurePostgreSQL
    {
        /// <summary>A timestamp keeps microseconds: a time written with fewer digits would miss the stored one it was read from.</summary>
        private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.ffffff";

        /// <summary>The longest character varying PostgreSQL accepts.</summary>
        private const int MaximumCharacterLength = 10485760;

        #region Capabilities

        /// <summary>Identity values come from sequences, read with NEXTVAL in the insert (see GetIdentityFunction).</summary>
        public override bool IsIncrementingIntSupported => true;

        public override bool IsAlterTableSupported => true;

        public override bool IsGUIDConstantQuoted => true;

        public override bool IsDateConstantQuoted => true;

        public override bool IsConcurrentInsertToIdentitySupported => true;

        public override bool IsOrderByOnPrimaryKeySupported => true;

        /// <summary>Upserts are written as INSERT ... ON CONFLICT.</summary>
        public override bool IsUpsertSupported => true;

        /// <summary>Tuples have no PostgreSQL form here.</summary>
        public override bool IsDatatypeSupported(ColumnDataType dataType) => dataType != ColumnDataType.Tuple;

        public override bool IsUsingIntermediateFlagTables => false;

        /// <summary>Temp tables are not used here (see AreTempTablesSupported).</summary>
        public override bool IsTempTableForWaterfallEnabled => false;

        /// <summary>XML attributes are built with XMLELEMENT/XMLFOREST.</summary>
        public override bool IsAttributeXMLSQLSupported => true;

        public override bool IsSelectAsJSONSupported => false;

        public override bool IsBulkImportForInsertValueRowSupported => false;

        public override bool IsDistributionKeySupported => false;

        public override bool CounterTableSupportNonCounters => true;

        /// <summary>The counter scripts end with a SELECT of the new value.</summary>
        public override bool IsCounterCalculatedPostUpdate => true;

        public override bool AllowDatabaseObjectsAlias => true;

        public override bool IsSelectLiteralSupported => true;

        public override int MaximumVarcharLength => MaximumCharacterLength;

        public override bool MaintainImportTables => false;

        /// <summary>Text comparison is case-sensitive in PostgreSQL; NULL and '' are made equal.</summary>
        public override string CaseSensitiveComparisonOperator => "IS NOT DISTINCT FROM";

        /// <summary>COUNT returns bigint in PostgreSQL.</summary>
        public override string StandardCountSyntax => "COUNT";

        public override bool UseWildcardCount => false;

        #endregion

        #region Schema, names and literals

        /// <inheritdoc />
        public override void SetSchema(ConnectionStrings connectionStrings)
        {
            DefaultSchema = string.IsNullOrWhiteSpace(connectionStrings.DefaultSchema) ? "public" : connectionStrings.DefaultSchema;
            WriteSchema = string.IsNullOrWhiteSpace(connectionStrings.WriteSchema) ? DefaultSchema : connectionStrings.WriteSchema;
            DataImportSchema = string.IsNullOrWhiteSpace(connectionStrings.DataImportSchema) ? WriteSchema : connectionStrings.DataImportSchema;
            PIIVaultSchema = connectionStrings.PIIVaultSchema ?? string.Empty;
            AdditionalSchema = connectionStrings.AdditionalSchema ?? new List<string>();
        }

        /// <summary>Boolean literals, quoted (IsBooleanConstantQuoted): 'true' and 'false'.</summary>
        public override string GetBoolConstantValue(bool val) => val ? "true" : "false";

        /// <inheritdoc />
        public override bool? ConvertBoolConstant(string val) => AzureSQLDatabase.QueryGeneratorAzureSQLDatabase.ParseBool(val);

        /// <inheritdoc />
        public override string GetFormattedDateTime(DateTime dateTime) => dateTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture);

        /// <inheritdoc />
        public override DateTime? TryParseFormattedDatetime(string date)
        {
            if (DateTime.TryParseExact(date, new[] { DateTimeFormat, "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result))
            {
                return result;
            }

            return null;
        }

        /// <inheritdoc />
        public override string GetQueryString_CurrentTimeStamp(ColumnDataType datatype)
        {
            switch (datatype)
            {
                case ColumnDataType.Date:
                    return "CURRENT_DATE";
                case ColumnDataType.Time:
                    return "LOCALTIME";
                default:
                    return GetQueryString_CurrentTimeStamp();
            }
        }

        #endregion

        #region Tables, indexes and constraints

        /// <summary>
        /// CREATE TABLE with the table's columns (their own database type, else the one of their data
        /// type and length), the identity column as an integer filled from the table's sequence (created
        /// first) and the primary key as a constraint. With onlyIfTableExists: CREATE TABLE IF NOT EXISTS.
        /// </summary>
        public override void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, PrimaryKeyIndex primaryKeyIndex, string identityField, bool onlyIfTableExists, NORTALIATableType tableType)
        {
            string schema = string.IsNullOrEmpty(tbl.Schema) ? WriteSchema : tbl.Schema;
            string tableName = RemoveDatabaseObjectIdentifier(tbl.TableName);
            var columns = new List<string>();
            bool identityListed = false;
            if (!string.IsNullOrEmpty(identityField))
            {
                AddIdentityInitializationQueries(queries, schema, tableName, identityField);
            }

            foreach (DatabaseColumn column in tbl.Columns)
            {
                bool isKey = primaryKeyIndex != null && primaryKeyIndex.ContainsColumn(column.ColumnName);
                if (!string.IsNullOrEmpty(identityField) && string.Equals(column.ColumnName, identityField, StringComparison.OrdinalIgnoreCase))
                {
                    identityListed = true;
                    columns.Add(GetIdentityColumnDefinition(schema, tableName, identityField));
                    continue;
                }

                string type = column.DatabaseDataType;
                if (string.IsNullOrWhiteSpace(type))
                {
                    type = GetDatabaseType(column.DataType, column.Length, column.IsNullable && !isKey);
                }
                else if (isKey && type.IndexOf("NOT NULL", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    type += " NOT NULL";
                }

                columns.Add(GetDatabaseObjectIndentifier(column.ColumnName) + " " + WithDateTimePrecision(column, type));
            }

            if (!string.IsNullOrEmpty(identityField) && !identityListed)
            {
                columns.Add(GetIdentityColumnDefinition(schema, tableName, identityField));
            }

            if (primaryKeyIndex != null && primaryKeyIndex.ColumnNames.Count > 0)
            {
                columns.Add(string.Format("CONSTRAINT {0} PRIMARY KEY ({1})",
                    GetDatabaseObjectIndentifier(GetDBLimitedFieldName("pk_" + tableName)),
                    string.Join(", ", primaryKeyIndex.ColumnNames.Select(GetDatabaseObjectIndentifier))));
            }

            queries.Add(string.Format("CREATE TABLE {0}{1}.{2} ({3})", onlyIfTableExists ? "IF NOT EXISTS " : string.Empty,
                GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(tableName), string.Join(", ", columns)));
            AddReplicaIdentityClause(queries, schema, tableName);
        }

        private string GetIdentityColumnDefinition(string schema, string tableName, string identityField)
        {
            return GetDatabaseObjectIndentifier(identityField) + " integer NOT NULL DEFAULT " + GetIdentityFunction(schema, tableName, identityField);
        }

        /// <summary>
        /// CREATE INDEX IF NOT EXISTS (unique, descending and included columns as the index says). PostgreSQL names
        /// an index once in its schema, so the name is IX_&lt;table&gt;_&lt;index field name or columns&gt;, the name
        /// GetQueryStrings_DropIndexColumn drops.
        /// </summary>
        public override void GetQueryStrings_IndexColumn(List<string> queries, string schema, string tableName, DatabaseIndex index)
        {
            string table = GetTableNameFromFullyQualifiedName(tableName);
            var columnNames = index.ColumnNames.Select(RemoveDatabaseObjectIdentifier).ToList();
            string indexName = "IX_" + table + "_" + (string.IsNullOrEmpty(index.IndexFieldName) ? string.Join("_", columnNames) : index.IndexFieldName);
            string sql = string.Format("CREATE {0}INDEX IF NOT EXISTS {1} ON {2}.{3} ({4})",
                index.IsUnique ? "UNIQUE " : string.Empty,
                GetDatabaseObjectIndentifier(GetDBLimitedFieldName(indexName)),
                GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(table),
                string.Join(", ", columnNames.Select(c => GetDatabaseObjectIndentifier(c) + (index.IsDescending ? " DESC" : string.Empty))));
            if (index.IncludeColumns != null && index.IncludeColumns.Count > 0)
            {
                sql += " INCLUDE (" + string.Join(", ", index.IncludeColumns.Select(GetDatabaseObjectIndentifier)) + ")";
            }

            queries.Add(sql);
        }

        /// <inheritdoc />
        public override string GetQueryString_AddUniqueConstraint(string schema, string tableName, List<string> columnNames, string constaintName)
        {
            return string.Format("ALTER TABLE {0}.{1} ADD CONSTRAINT {2} UNIQUE ({3})",
                GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(tableName), GetDatabaseObjectIndentifier(constaintName),
                string.Join(", ", columnNames.Select(GetDatabaseObjectIndentifier)));
        }

        #endregion

        #region Identity

        /// <summary>Creates the table's identity sequence (the one GetIdentityFunction reads) when it does not exist yet.</summary>
        public override void AddIdentityInitializationQueries(List<string> queries, string schema, string tableName, string identityFieldName)
        {
            string sequenceName = CreateObjectIdentifierName(new List<string> { tableName, identityFieldName }, schema, "sq", true);
            queries.Add("CREATE SEQUENCE IF NOT EXISTS " + sequenceName + " INCREMENT BY 1 START WITH 1");
        }

        /// <summary>The sequence stays for the next inserts: nothing to finish.</summary>
        public override void AddIdentityFinalizationQueries(List<string> queries, string schema, string tableName, string identityFieldName)
        {
        }

        /// <summary>
        /// Adds a row to the import table: each named constant's value in its column (columns added as
        /// needed), and the identity override in the identity column when one is given.
        /// </summary>
        public override void AddInsertValueDataRow(DataTable importTable, List<AttributeConstant> constants, string identityField, int? identityOverride)
        {
            AzureSQLDatabase.QueryGeneratorAzureSQLDatabase.AddDataRow(importTable, constants, identityField, identityOverride);
        }

        #endregion

        #region Upserts and counters

        /// <summary>
        /// INSERT ... ON CONFLICT on the key fields: the row is inserted, or the existing one gets the
        /// other constants' values. The key fields need a unique index or constraint.
        /// </summary>
        public override void GetQueryStrings_UpsertValueRow(List<string> queries, DatabaseTable upsertTable, List<AttributeConstant> constants, List<string> keyFields)
        {
            var named = constants.Where(c => !string.IsNullOrEmpty(c.DatabaseColumnName)).ToList();
            bool IsKey(AttributeConstant c) => keyFields.Any(k => string.Equals(k, c.DatabaseColumnName, StringComparison.OrdinalIgnoreCase));
            string columns = string.Join(", ", named.Select(c => GetDatabaseObjectIndentifier(c.DatabaseColumnName)));
            string values = string.Join(", ", named.Select(c => c.DatabaseName(string.Empty, this)));
            string keys = string.Join(", ", keyFields.Select(GetDatabaseObjectIndentifier));
            string set = string.Join(", ", named.Where(c => !IsKey(c)).Select(c => GetDatabaseObjectIndentifier(c.DatabaseColumnName) + " = EXCLUDED." + GetDatabaseObjectIndentifier(c.DatabaseColumnName)));
            queries.Add(string.Format("INSERT INTO {0} ({1}) VALUES ({2}) ON CONFLICT ({3}) DO {4}", upsertTable.FullDBName(this), columns, values, keys,
                set.Length > 0 ? "UPDATE SET " + set : "NOTHING"));
        }

        /// <summary>
        /// Initialising sets the key's counter to the increment (row replaced); otherwise the counter is
        /// raised by the increment, the row inserted with the increment when there is none, and the last
        /// script reads the new value (IsCounterCalculatedPostUpdate). Returns the value expected.
        /// </summary>
        public override long GetQueryStrings_GetCounterTableScripts(List<string> queries, bool isInitialize, DatabaseTable tblCache, string key, ResolutionLevel resolution, DatabaseColumn cacheKey, DatabaseColumn cacheIncrement, long increment, List<AttributeConstant> otherConstants, long? currentVal)
        {
            AzureSQLDatabase.QueryGeneratorAzureSQLDatabase.AddCounterTableScripts(this, queries, isInitialize, tblCache, key, cacheKey, cacheIncrement, increment, otherConstants);
            return isInitialize ? increment : (currentVal ?? 0) + increment;
        }

        #endregion

        #region XML attributes

        /// <summary>
        /// The attribute's values as one XML document per row (root element RootName, one ElementName
        /// element, an element per attribute named after it), built with XMLELEMENT and XMLFOREST from the parent row.
        /// </summary>
        public override void GetAttributeXMLTempTableCreationStrings(AttributeXML attribute, string parentAlias, string tempTableAlias, ResolutionLevel parentResolution, bool isInQueryFunction, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule tempTableFilter, out string selectSyntax, out string fromSyntax)
        {
            var elements = attribute.Attributes.Where(a => a != null)
                .Select(a => a.DatabaseName(parentAlias, this, preSamplerQueries, tidyUpQueries, tempTableFilter) + " AS " + GetDatabaseObjectIndentifier(RemoveIllegalCharacters(a.Name)));
            selectSyntax = string.Format("XMLELEMENT(NAME {0}, XMLELEMENT(NAME {1}, XMLFOREST({2})))",
                GetDatabaseObjectIndentifier(RemoveIllegalCharacters(attribute.RootName)), GetDatabaseObjectIndentifier(RemoveIllegalCharacters(attribute.ElementName)), string.Join(", ", elements));
            fromSyntax = string.Empty;
        }

        #endregion

        #region Offer history

        /// <summary>As GetQueryStrings_OfferHistoryStatesImportQueries, the states matched on the contact ID they carry.</summary>
        public override void GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactID(List<string> queries, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, bool useCurrentTimestamp, string schema, string eventTimestampFieldName = "Timestamp", bool useOperationalResolutionKey = false, string offerHistoryTableName = "")
        {
            string contactId = GetDatabaseObjectIndentifier("RPContactID");
            string channelExecutionId = GetDatabaseObjectIndentifier("ChannelExecutionID");
            string safeSchema = GetDatabaseObjectIndentifier(schema);
            string statesHistory = GetDatabaseObjectIndentifier(offerHistoryStatesTableName);
            string fulfillmentState = GetDatabaseObjectIndentifier("FulfillmentState");
            string eventName = GetDatabaseObjectIndentifier("EventName");
            string timestamp = useCurrentTimestamp || string.IsNullOrWhiteSpace(eventTimestampFieldName) ? GetQueryString_CurrentTimeStamp() : "a1." + GetDatabaseObjectIndentifier(eventTimestampFieldName);
            string notRecorded = $"NOT EXISTS(SELECT 1 FROM {safeSchema}.{statesHistory} b0 WHERE b0.{channelExecutionId} = {{0}}.{channelExecutionId} AND b0.{contactId} = {{0}}.{contactId} AND b0.{fulfillmentState} = a1.{fulfillmentState} AND ((b0.{eventName} = a1.{eventName}) OR (b0.{eventName} IS NULL AND a1.{eventName} IS NULL)))";
            if (!string.IsNullOrEmpty(offerHistoryTableName))
            {
                string key = useOperationalResolutionKey ? GetDatabaseObjectIndentifier("OperationalResolutionKey") : contactId;
                queries.Add(
                    $"INSERT INTO {safeSchema}.{statesHistory} ({identityFieldName}{contactId}, {channelExecutionId}, {fulfillmentState}, {eventName}, {GetDatabaseObjectIndentifier("Timestamp")}) " +
                    $"SELECT {identityFunctionName}a0.{contactId}, a0.{channelExecutionId}, a1.{fulfillmentState}, a1.{eventName}, {timestamp} " +
                    $"FROM {safeSchema}.{GetDatabaseObjectIndentifier(offerHistoryTableName)} a0 INNER JOIN {safeSchema}.{GetDatabaseObjectIndentifier(statesTableName)} a1 ON a0.{channelExecutionId} = a1.{channelExecutionId} " +
                    $"WHERE a0.{key} = a1.{contactId} AND " + string.Format(notRecorded, "a0"));
                return;
            }

            // No offer-history table: the states carry contact and channel execution themselves.
            queries.Add(
                $"INSERT INTO {safeSchema}.{statesHistory} ({identityFieldName}{contactId}, {channelExecutionId}, {fulfillmentState}, {eventName}, {GetDatabaseObjectIndentifier("Timestamp")}) " +
                $"SELECT {identityFunctionName}a1.{contactId}, a1.{channelExecutionId}, a1.{fulfillmentState}, a1.{eventName}, {timestamp} " +
                $"FROM {safeSchema}.{GetDatabaseObjectIndentifier(statesTableName)} a1 WHERE " + string.Format(notRecorded, "a1"));
        }

        /// <summary>As GetQueryStrings_OfferHistoryStatesImportQueries, the states matched on the contact ID or else on the address key.</summary>
        public override void GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactIdOrAddressKey(List<string> queries, string offerHistoryTableName, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, string subscriberKey, bool useCurrentTimestamp, string schema, string eventTimestampFieldName = "Timestamp")
        {
            string contactId = GetDatabaseObjectIndentifier("RPContactID");
            string channelExecutionId = GetDatabaseObjectIndentifier("ChannelExecutionID");
            string safeSchema = GetDatabaseObjectIndentifier(schema);
            string statesHistory = GetDatabaseObjectIndentifier(offerHistoryStatesTableName);
            string fulfillmentState = GetDatabaseObjectIndentifier("FulfillmentState");
            string eventName = GetDatabaseObjectIndentifier("EventName");
            string timestamp = useCurrentTimestamp || string.IsNullOrWhiteSpace(eventTimestampFieldName) ? GetQueryString_CurrentTimeStamp() : "a1." + GetDatabaseObjectIndentifier(eventTimestampFieldName);
            queries.Add(
                $"INSERT INTO {safeSchema}.{statesHistory} ({identityFieldName}{contactId}, {channelExecutionId}, {fulfillmentState}, {eventName}, {GetDatabaseObjectIndentifier("Timestamp")}) " +
                $"SELECT {identityFunctionName}a0.{contactId}, a0.{channelExecutionId}, a1.{fulfillmentState}, a1.{eventName}, {timestamp} " +
                $"FROM {safeSchema}.{GetDatabaseObjectIndentifier(offerHistoryTableName)} a0 INNER JOIN {safeSchema}.{GetDatabaseObjectIndentifier(statesTableName)} a1 ON a0.{channelExecutionId} = a1.{channelExecutionId} " +
                $"WHERE a0.{GetDatabaseObjectIndentifier("Selected")} AND ((a1.{contactId} IS NOT NULL AND a0.{contactId} = a1.{contactId}) OR (a1.{contactId} IS NULL AND LOWER(a0.{GetDatabaseObjectIndentifier(subscriberKey)}) = LOWER(a1.{GetDatabaseObjectIndentifier("AddressKey")}))) " +
                $"AND NOT EXISTS(SELECT 1 FROM {safeSchema}.{statesHistory} b0 WHERE b0.{channelExecutionId} = a0.{channelExecutionId} AND b0.{contactId} = a0.{contactId} AND b0.{fulfillmentState} = a1.{fulfillmentState} AND ((b0.{eventName} = a1.{eventName}) OR (b0.{eventName} IS NULL AND a1.{eventName} IS NULL)))");
        }

        #endregion
        #region Offer history marking and word counts

        /// <summary>
        /// Marks the offer-history rows in place: the selected field is true where the row has a match in
        /// the dedupe table (on the join's keys) and false where it has none, and the address key, where one
        /// is asked for, is taken from the matching dedupe row.
        /// </summary>
        public override void GetQueryStrings_OfferHistoryAddSelectedRecordsQueries(List<string> queriesDedupe, DatabaseTable tempOfferHistoryTable, DatabaseTable dedupeTable, string selectedFieldName, string addressKeyFieldName, AttributeConstant selectedFieldValue, IAttribute addressKeyAttribute, SelectionRule ruleUpdate)
        {
            if (dedupeTable == null)
            {
                throw new PelneRexException(string.Format("Database table for Address key attribute '{0}' is required", addressKeyFieldName));
            }

            if (tempOfferHistoryTable.TableName == dedupeTable.TableName ||
                !(_JoinList.GetJoin(tempOfferHistoryTable.DatabaseID, tempOfferHistoryTable.TableName, dedupeTable.TableName) is TableJoinSimple join) ||
                join.JoinKeyPairs.Count == 0)
            {
                throw new PelneRexException(string.Format("Table join not found between tables '{0}' and '{1}'", tempOfferHistoryTable.TableName, dedupeTable.TableName));
            }

            bool ohFirst = join.Table1.TableName == tempOfferHistoryTable.TableName;
            string table = tempOfferHistoryTable.FullDBName(this);
            string match = string.Join(" AND ", join.JoinKeyPairs.Select(p => string.Format("d.{0} = {1}.{2}",
                GetDatabaseObjectIndentifier((ohFirst ? p.JoinKey2 : p.JoinKey1).ColumnName), table,
                GetDatabaseObjectIndentifier((ohFirst ? p.JoinKey1 : p.JoinKey2).ColumnName))));
            var sql = new StringBuilder(256);
            sql.AppendFormat("UPDATE {0} SET {1} = EXISTS (SELECT 1 FROM {2} d WHERE {3})", table, GetDatabaseObjectIndentifier(selectedFieldName), dedupeTable.FullDBName(this), match);
            if (addressKeyAttribute != null)
            {
                sql.AppendFormat(", {0} = (SELECT MAX({1}) FROM {2} d WHERE {3})",
                    GetDatabaseObjectIndentifier(addressKeyFieldName), addressKeyAttribute.DatabaseName("d", this), dedupeTable.FullDBName(this), match);
            }

            queriesDedupe.Add(sql.ToString());
        }

        /// <summary>
        /// The wordLimit most frequent words of the attribute (split at spaces, letters only, compared in
        /// lower case), leaving out the exclusion words.
        /// </summary>
        public override List<string> GetQueryStrings_WordCountAnalysis(ResolutionLevel resolutionLevel, IAttribute attribute, List<string> exclusionWords, SelectionRule filter, int wordLimit)
        {
            var alias = GetNextAlias();
            string attributeAlias = alias;
            var activeJoins = new ActiveJoins(resolutionLevel.DefaultTable, alias);
            if (attribute.DatabaseTable != null)
            {
                var join = attribute.GetJoin(resolutionLevel, _JoinList);
                if (join != null)
                {
                    attributeAlias = AddActiveJoins(ref activeJoins, join, resolutionLevel.DefaultTable, alias, attribute.DatabaseTable, false);
                }
            }

            var searchTermRule = new SelectionRule(string.Empty, resolutionLevel);
            if (filter != null)
            {
                searchTermRule.AddCriteria(filter);
            }

            string where = GetWhereQuery(searchTermRule, alias, activeJoins);
            string excluded = string.Concat((exclusionWords ?? new List<string>()).Where(w => !string.IsNullOrEmpty(w)).Select(w => ",'" + ValidateStringConstant(w.ToLowerInvariant()) + "'"));
            var query = new StringBuilder(512);
            query.Append("SELECT wc.\"Keywords\", COUNT(*) AS \"WordCount\" FROM (");
            query.Append("SELECT LOWER(REGEXP_REPLACE(w.word, '[^a-zA-Z]', '', 'g')) AS \"Keywords\" FROM (");
            query.AppendFormat("SELECT REGEXP_SPLIT_TO_TABLE({0}, ' ') AS word FROM {1}{2}", attribute.DatabaseName(attributeAlias, this),
                activeJoins.GetFullJoinQuery(this, resolutionLevel.DefaultTable, alias), string.IsNullOrWhiteSpace(where) ? string.Empty : " WHERE " + where);
            query.Append(") w) wc");
            query.AppendFormat(" WHERE wc.\"Keywords\" NOT IN (''{0})", excluded);
            query.AppendFormat(" GROUP BY wc.\"Keywords\" ORDER BY \"WordCount\" DESC LIMIT {0}", wordLimit);
            return new List<string> { query.ToString() };
        }

        #endregion
    }
}
