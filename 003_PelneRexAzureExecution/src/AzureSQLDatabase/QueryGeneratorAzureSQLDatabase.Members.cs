/*
 * Supplies the Transact-SQL forms of the query generator's remaining members, built on the
 * generator's identifier-quoting, string-escaping and name-limiting helpers. The capability flags
 * steer the caller's choice of paths: IDENTITY columns instead of insert functions, MERGE for
 * upserts, DataTable loading for value rows, and counter scripts that end by reading the new
 * value. Most members append ready-to-run statements to the caller's list in the order they must
 * run, and the caller executes them. Names are passed through TrimDatabaseObjectIdentifier before
 * being quoted again or placed in string literals, so bracketed and bare names give the same SQL.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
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

namespace PelneRex.Azure.Execution.AzureSQLDatabase
{
    /// <summary>
    /// The Transact-SQL forms of the remaining members of the query generator contract: capabilities,
    /// literals (dates, times, booleans), table creation, upserts, counters, identity handling and the
    /// offer-history state imports.
    /// </summary>
    public partial class QueryGeneratorAzureSQLDatabase
    {
        /// <summary>
        /// Used both to write and to read back literals, so TryParseFormattedDatetime accepts
        /// everything GetFormattedDateTime writes. Fractions below a millisecond are cut off when
        /// writing.
        /// </summary>
        private const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss.fff";

        /// <summary>
        /// Matches statement separators, comment markers, whole-word keywords, and any xp_ or sp_
        /// name. Because of \b, an expression such as UpdatedAt &gt; 0 passes, while x; DROP TABLE
        /// t matches on the semicolon. The pattern is compiled once and shared.
        /// </summary>
        private static readonly Regex InjectionPattern = new Regex(
            @"(;|--|/\*|\*/|\b(INSERT|UPDATE|DELETE|MERGE|DROP|ALTER|CREATE|TRUNCATE|EXEC|EXECUTE|GRANT|REVOKE|DENY|SHUTDOWN|BACKUP|RESTORE|DBCC|OPENROWSET|OPENQUERY|OPENDATASOURCE|BULK|xp_\w+|sp_\w+)\b)",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        #region Capabilities

        /// <summary>Rows get their identity from an IDENTITY column, not from a function in the insert.</summary>
        public override bool IsIncrementingIntSupported => false;

        public override bool IsAlterTableSupported => true;

        /// <summary>
        /// GUID and date constants are written inside quotes, because Transact-SQL reads both from
        /// string literals.
        /// </summary>
        public override bool IsGUIDConstantQuoted => true;

        public override bool IsDateConstantQuoted => true;

        public override bool IsConcurrentInsertToIdentitySupported => true;

        public override bool IsOrderByOnPrimaryKeySupported => true;

        /// <summary>Upserts are written as MERGE statements.</summary>
        public override bool IsUpsertSupported => true;

        /// <summary>Tuples have no Transact-SQL form; lists and everything else do.</summary>
        public override bool IsDatatypeSupported(ColumnDataType dataType) => dataType != ColumnDataType.Tuple;

        public override bool IsUsingIntermediateFlagTables => false;

        /// <summary>Temp tables are not used here (see AreTempTablesSupported).</summary>
        public override bool IsTempTableForWaterfallEnabled => false;

        /// <summary>XML attributes are built with FOR XML PATH.</summary>
        public override bool IsAttributeXMLSQLSupported => true;

        public override bool IsSelectAsJSONSupported => false;

        /// <summary>Value rows are loaded through a DataTable (bulk copy) rather than INSERT ... VALUES.</summary>
        public override bool IsBulkImportForInsertValueRowSupported => true;

        public override bool IsDistributionKeySupported => false;

        /// <summary>
        /// Counter rows may carry other columns; AddCounterTableScripts writes otherConstants next
        /// to the counter.
        /// </summary>
        public override bool CounterTableSupportNonCounters => true;

        /// <summary>The counter scripts end with a SELECT of the new value.</summary>
        public override bool IsCounterCalculatedPostUpdate => true;

        public override bool AllowDatabaseObjectsAlias => true;

        public override bool IsSelectLiteralSupported => true;

        public override int MaximumVarcharLength => MaximumCharacterLength;

        public override bool MaintainImportTables => false;

        /// <summary>A binary collation makes = compare case by case whatever the column's collation.</summary>
        public override string CaseSensitiveComparisonOperator => "COLLATE Latin1_General_BIN2 =";

        #endregion

        #region Schema, names and literals

        /// <inheritdoc />
        public override void SetSchema(ConnectionStrings connectionStrings)
        {
            // Each missing schema falls back along a chain: default to dbo, write to default, and
            // import to write. For example, only WriteSchema = stage gives default dbo, write
            // stage and import stage.
            DefaultSchema = string.IsNullOrWhiteSpace(connectionStrings.DefaultSchema) ? "dbo" : connectionStrings.DefaultSchema;
            WriteSchema = string.IsNullOrWhiteSpace(connectionStrings.WriteSchema) ? DefaultSchema : connectionStrings.WriteSchema;
            DataImportSchema = string.IsNullOrWhiteSpace(connectionStrings.DataImportSchema) ? WriteSchema : connectionStrings.DataImportSchema;
            // These two schemas have no fallback; null becomes an empty string or an empty list.
            PIIVaultSchema = connectionStrings.PIIVaultSchema ?? string.Empty;
            AdditionalSchema = connectionStrings.AdditionalSchema ?? new List<string>();
        }

        /// <inheritdoc />
        public override string GetBoolConstantValue(bool val) => val ? "1" : "0";

        /// <inheritdoc />
        public override bool? ConvertBoolConstant(string val) => ParseBool(val);

        /// <summary>The ISO 8601 form, read the same way whatever the session's language or date format.</summary>
        public override string GetFormattedDateTime(DateTime dateTime) => dateTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture);

        /// <inheritdoc />
        public override DateTime? TryParseFormattedDatetime(string date)
        {
            // The formats are tried in order: milliseconds, then whole seconds, then a compact
            // eight-digit date, which parses to midnight. Anything else, including null or text
            // with a zone suffix, gives null.
            if (DateTime.TryParseExact(date, new[] { DateTimeFormat, "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result))
            {
                return result;
            }

            return null;
        }

        /// <inheritdoc />
        public override string GetQueryString_CurrentTimeStamp(ColumnDataType datatype)
        {
            // Date and time columns get GETDATE() cast to date or time; every other type uses the
            // overload without arguments.
            switch (datatype)
            {
                case ColumnDataType.Date:
                    return "CAST(GETDATE() AS date)";
                case ColumnDataType.Time:
                    return "CAST(GETDATE() AS time)";
                default:
                    return GetQueryString_CurrentTimeStamp();
            }
        }

        /// <summary>
        /// True when the text holds a statement separator, a comment or a keyword that changes data, schema
        /// or server state; text of a plain expression or SELECT passes. String literals are not looked into.
        /// </summary>
        public override bool IsSQLInjectionRisk(string SQL)
        {
            // Null, empty or whitespace text is never flagged.
            if (string.IsNullOrWhiteSpace(SQL))
            {
                return false;
            }

            // Quoted literals, including doubled quotes inside them, are collapsed to '' first, so
            // keywords inside text don't count. For example, Name = 'DROP;' becomes Name = '' and
            // passes.
            string withoutLiterals = Regex.Replace(SQL, "'([^']|'')*'", "''");
            return InjectionPattern.IsMatch(withoutLiterals);
        }

        internal static bool? ParseBool(string val)
        {
            // Trimmed and lower-cased with the invariant culture, so " YES " reads as true. Null
            // reads as empty and, like any word not listed, gives null rather than false.
            switch ((val ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "1":
                case "true":
                case "t":
                case "yes":
                case "y":
                    return true;
                case "0":
                case "false":
                case "f":
                case "no":
                case "n":
                    return false;
                default:
                    return null;
            }
        }

        #endregion

        #region Private helpers of the select-into paths

        /// <summary>The table hint that lets an INSERT ... SELECT take a table lock (and log minimally), when enabled.</summary>
        private string TryApplyTabLockHint() => UseTabLockHint ? " WITH (TABLOCK) " : " ";

        /// <summary>Gives a working table a clustered columnstore index.</summary>
        private void AddColumnStoreIndex(List<string> queries, string schema, string tableName)
        {
            // The index name is built from the bare table name: [Orders] gives CCI_Orders, which
            // is limited in length and then quoted with schema and table.
            string table = TrimDatabaseObjectIdentifier(tableName);
            queries.Add(string.Format("CREATE CLUSTERED COLUMNSTORE INDEX {0} ON {1}.{2}",
                GetDatabaseObjectIndentifier(GetDBLimitedFieldName("CCI_" + table)), GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(table)));
        }

        /// <summary>Renames a column with sp_rename (old name qualified, new name bare).</summary>
        private string RenameColumn(string schema, string tableName, string oldColumnName, string newColumnName)
        {
            // The old name is schema.table.column with each part quoted, embedded as a string
            // literal. The new name is bare because sp_rename would otherwise keep the brackets as
            // part of the name.
            string oldName = GetDatabaseObjectIndentifier(schema) + "." + GetDatabaseObjectIndentifier(tableName) + "." + GetDatabaseObjectIndentifier(oldColumnName);
            return string.Format("EXEC sp_rename N'{0}', N'{1}', 'COLUMN'", ValidateStringConstant(oldName), ValidateStringConstant(TrimDatabaseObjectIdentifier(newColumnName)));
        }

        /// <summary>The name without its brackets (and without the doubled closing brackets inside them).</summary>
        private static string TrimDatabaseObjectIdentifier(string name)
        {
            // Only a name that both starts with [ and ends with ] is unwrapped, so [a]]b] gives
            // a]b. Bare names, null and empty pass through unchanged.
            if (!string.IsNullOrEmpty(name) && name.StartsWith("[") && name.EndsWith("]"))
            {
                return name.Substring(1, name.Length - 2).Replace("]]", "]");
            }

            return name;
        }

        #endregion

        #region Existence checks, names, unique IDs

        /// <inheritdoc />
        protected override string GetIfTableExistsString(string schema, string tableName, bool exists, string query)
        {
            // Schema and table are compared as bare names in literals, so [dbo] and dbo both
            // match. With exists true, the format leaves IF followed by two spaces before EXISTS,
            // which the Replace tidies. For example, exists false with dbo, T and q gives IF NOT
            // EXISTS (... TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'T') q.
            return string.Format("IF {0} EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = '{1}' AND TABLE_NAME = '{2}') {3}",
                exists ? string.Empty : "NOT", ValidateStringConstant(TrimDatabaseObjectIdentifier(schema)), ValidateStringConstant(TrimDatabaseObjectIdentifier(tableName)), query).Replace("IF  EXISTS", "IF EXISTS");
        }

        /// <inheritdoc />
        protected override string GetIfColumnsExistsString(string schema, string tableName, string columnName, bool exists, string query)
        {
            // Same form as the table check with COLUMN_NAME added; the query runs only when the
            // condition holds.
            return string.Format("IF {0} EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = '{1}' AND TABLE_NAME = '{2}' AND COLUMN_NAME = '{3}') {4}",
                exists ? string.Empty : "NOT", ValidateStringConstant(TrimDatabaseObjectIdentifier(schema)), ValidateStringConstant(TrimDatabaseObjectIdentifier(tableName)),
                ValidateStringConstant(TrimDatabaseObjectIdentifier(columnName)), query).Replace("IF  EXISTS", "IF EXISTS");
        }

        /// <summary>The last part of a dotted name, without brackets: [db].[dbo].[T] gives T.</summary>
        protected override string GetTableNameFromFullyQualifiedName(string fullyQualifiedName)
        {
            if (string.IsNullOrEmpty(fullyQualifiedName))
            {
                return string.Empty;
            }

            // Each part is either a bracketed run, which may contain dots and doubled closing
            // brackets, or a run of non-dot characters. So [my.db].[dbo].[T]]x] splits into three
            // parts and gives T]x. A name made only of dots has no parts and is returned as given.
            var parts = Regex.Matches(fullyQualifiedName, @"\[(?:[^\]]|\]\])*\]|[^.]+").Select(m => m.Value).ToList();
            return TrimDatabaseObjectIdentifier(parts.Count == 0 ? fullyQualifiedName : parts[parts.Count - 1]);
        }

        /// <summary>A row number counted over the rows as they are read.</summary>
        protected override string UniqueIDSelectFunction(string schema, string tableName) => "ROW_NUMBER() OVER (ORDER BY (SELECT NULL))";

        #endregion

        #region Dates

        /// <summary>DATEADD of the interval to the attribute (a date stays a date).</summary>
        protected override AttributeFunction GetDateAddFunction(IAttribute attribute, DatePart datePartType, int noOfIntervals, ColumnDataType dataType)
        {
            // For example, Months gives DATEADD(month,{0},{1}), and for a Date column
            // CAST(DATEADD(month,{0},{1}) AS date). {0} is argument 0 (the count) and {1} is
            // argument 1 (the attribute), as added below.
            string format = "DATEADD(" + GetTsqlDatePart(datePartType) + ",{0},{1})";
            if (dataType == ColumnDataType.Date)
            {
                format = "CAST(" + format + " AS date)";
            }

            // Argument 1 is typed DateTime even for a Date column; the result type is Date only
            // when the column is one.
            var function = new QueryFunction("DateAdd", format, new List<QueryFunction.FunctionArgument>
            {
                new QueryFunction.FunctionArgument { Index = 0, DataType = ColumnDataType.Integer },
                new QueryFunction.FunctionArgument { Index = 1, DataType = ColumnDataType.DateTime },
            }, dataType == ColumnDataType.Date ? ColumnDataType.Date : ColumnDataType.DateTime, QueryFunction.FunctionType.DateTime);
            var result = new AttributeFunction(attribute.DatabaseTable!, function);
            result.AddArgument(0, new AttributeConstant(noOfIntervals, ColumnDataType.Integer));
            result.AddArgument(1, attribute);
            return result;
        }

        /// <summary>
        /// The number of interval boundaries between the attribute and the comparison (now, where the
        /// criterion compares to now), compared with the criterion's number of intervals:
        /// DATEDIFF(day, attribute, GETDATE()) &gt; 30 for "more than 30 days ago".
        /// </summary>
        protected override string TranslateCriterion_DateComparison(CriterionAssociation critAssoc, string criterionAlias, bool isUnderNot, ActiveJoins aJoins)
        {
            try
            {
                // The cast assumes a date comparison. Anything else throws InvalidCastException,
                // which is logged and rethrown like any other failure.
                var dateCriterion = (CriterionDateComparison)critAssoc.Criterion;
                IAttribute comparison = dateCriterion.ComparisonAttribute;
                // Comparing to now, or having no comparison attribute, uses a DateTime.Now
                // constant flagged with CurrentDateConstant.
                if (dateCriterion.CompareToNow || comparison == null)
                {
                    comparison = new AttributeConstant(DateTime.Now, ColumnDataType.DateTime) { CurrentDateConstant = true };
                }

                // DATEDIFF counts boundaries crossed from the attribute to the comparison, so a
                // past date compared with now is positive. For example, with day, 23:59 yesterday
                // against 00:01 today gives 1.
                var function = new QueryFunction("DateDifference", "DATEDIFF(" + GetTsqlDatePart(dateCriterion.TimeInterval) + ",{0},{1})", new List<QueryFunction.FunctionArgument>
                {
                    new QueryFunction.FunctionArgument { Index = 0, DataType = ColumnDataType.DateTime },
                    new QueryFunction.FunctionArgument { Index = 1, DataType = ColumnDataType.DateTime },
                }, ColumnDataType.Integer, QueryFunction.FunctionType.DateTime);
                var difference = new AttributeFunction(dateCriterion.Attribute.DatabaseTable!, function);
                difference.AddArgument(0, dateCriterion.Attribute);
                difference.AddArgument(1, comparison);

                // The rewritten comparison is set on critAssoc.Copy(): the difference, the
                // criterion's operator and the interval count as an integer. It then goes through
                // the ordinary attribute-comparison translation with the same alias, negation and
                // joins.
                CriterionAssociation newAssociation = critAssoc.Copy();
                newAssociation.Criterion = new CriterionAttributeComparison(difference, new AttributeConstant(dateCriterion.NoOfIntervals, ColumnDataType.Integer), dateCriterion.Operator);
                return TranslateCriterion_AttributeComparison(newAssociation, criterionAlias, isUnderNot, aJoins);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private static string GetTsqlDatePart(DatePart datePart)
        {
            // Any DatePart not listed maps to day.
            switch (datePart)
            {
                case DatePart.Seconds:
                    return "second";
                case DatePart.Minutes:
                    return "minute";
                case DatePart.Hours:
                    return "hour";
                case DatePart.Months:
                    return "month";
                case DatePart.Year:
                    return "year";
                default:
                    return "day";
            }
        }

        #endregion

        #region Tables, indexes and constraints

        /// <summary>
        /// CREATE TABLE with the table's columns (their own database type, else the one of their data
        /// type and length), the identity column as IDENTITY(1,1) and the primary key as a constraint.
        /// With onlyIfTableExists the statement runs only when no table of that name exists yet.
        /// </summary>
        public override void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, PrimaryKeyIndex primaryKeyIndex, string identityField, bool onlyIfTableExists, NORTALIATableType tableType)
        {
            // A table without its own schema goes to WriteSchema. The table name is unbracketed so
            // it can be quoted again and reused in the key name and the existence check.
            string schema = string.IsNullOrEmpty(tbl.Schema) ? WriteSchema : tbl.Schema;
            string tableName = TrimDatabaseObjectIdentifier(tbl.TableName);
            var columns = new List<string>();
            bool identityListed = false;
            foreach (DatabaseColumn column in tbl.Columns)
            {
                // The identity column is matched by name, ignoring case, and written as int
                // IDENTITY(1,1) NOT NULL whatever its declared type.
                bool isIdentity = !string.IsNullOrEmpty(identityField) && string.Equals(column.ColumnName, identityField, StringComparison.OrdinalIgnoreCase);
                bool isKey = primaryKeyIndex != null && primaryKeyIndex.ContainsColumn(column.ColumnName);
                if (isIdentity)
                {
                    identityListed = true;
                    columns.Add(GetDatabaseObjectIndentifier(column.ColumnName) + " int IDENTITY(1,1) NOT NULL");
                    continue;
                }

                // datetime and smalldatetime have a fixed precision; datetime2 and time take the column's.
                string definition = GetColumnDefinition(column, isKey);
                // For example, datetime NOT NULL is kept as it is, while datetime2 NULL goes
                // through WithDateTimePrecision, because \b fails between datetime and 2.
                columns.Add(GetDatabaseObjectIndentifier(column.ColumnName) + " " + (Regex.IsMatch(definition, @"^(small)?datetime\b", RegexOptions.IgnoreCase) ? definition : WithDateTimePrecision(column, definition)));
            }

            // An identity field that is not among the table's columns is still added at the end,
            // so the table always gets it when identityField is given.
            if (!string.IsNullOrEmpty(identityField) && !identityListed)
            {
                columns.Add(GetDatabaseObjectIndentifier(identityField) + " int IDENTITY(1,1) NOT NULL");
            }

            // The constraint is named PK_ plus the bare table name, limited in length. A key with
            // no columns adds no constraint.
            if (primaryKeyIndex != null && primaryKeyIndex.ColumnNames.Count > 0)
            {
                columns.Add(string.Format("CONSTRAINT {0} PRIMARY KEY {1} ({2})",
                    GetDatabaseObjectIndentifier(GetDBLimitedFieldName("PK_" + tableName)),
                    primaryKeyIndex.IsClustered ? "CLUSTERED" : "NONCLUSTERED",
                    string.Join(", ", primaryKeyIndex.ColumnNames.Select(GetDatabaseObjectIndentifier))));
            }

            string create = string.Format("CREATE TABLE {0}.{1} ({2})", GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(tableName), string.Join(", ", columns));
            queries.Add(onlyIfTableExists ? GetIfTableExistsString(schema, tableName, false, create) : create);
        }

        private string GetColumnDefinition(DatabaseColumn column, bool isKey)
        {
            // A declared database type wins over the data type and length, and key columns get NOT
            // NULL. A declared type already ending in NULL or NOT NULL is kept as it is; for
            // example, nvarchar(50) on a nullable non-key column becomes nvarchar(50) NULL.
            string type = column.DatabaseDataType;
            if (string.IsNullOrWhiteSpace(type))
            {
                return GetDatabaseType(column.DataType, column.Length, column.IsNullable && !isKey);
            }

            if (Regex.IsMatch(type, @"\bNULL\s*$", RegexOptions.IgnoreCase))
            {
                return type;
            }

            return type + (column.IsNullable && !isKey ? " NULL" : " NOT NULL");
        }

        /// <summary>CREATE INDEX (unique, clustered, descending and included columns as the index says).</summary>
        public override void GetQueryStrings_IndexColumn(List<string> queries, string schema, string tableName, DatabaseIndex index)
        {
            // The default name is built from bare names: [Orders] on [Id] and [Date] gives
            // IX_Orders_Id_Date, which is then limited and quoted. A given IndexFieldName is used
            // as it is.
            string table = TrimDatabaseObjectIdentifier(tableName);
            var columnNames = index.ColumnNames.Select(TrimDatabaseObjectIdentifier).ToList();
            string indexName = string.IsNullOrEmpty(index.IndexFieldName) ? "IX_" + table + "_" + string.Join("_", columnNames) : index.IndexFieldName;
            string sql = string.Format("CREATE {0}{1}INDEX {2} ON {3}.{4} ({5})",
                index.IsUnique ? "UNIQUE " : string.Empty,
                index.IsClustered ? "CLUSTERED " : "NONCLUSTERED ",
                GetDatabaseObjectIndentifier(GetDBLimitedFieldName(indexName)),
                GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(table),
                string.Join(", ", columnNames.Select(c => GetDatabaseObjectIndentifier(c) + (index.IsDescending ? " DESC" : string.Empty))));
            // INCLUDE is added only to nonclustered indexes, since a clustered index already holds
            // every column. IsDescending puts DESC on every key column alike.
            if (index.IncludeColumns != null && index.IncludeColumns.Count > 0 && !index.IsClustered)
            {
                sql += " INCLUDE (" + string.Join(", ", index.IncludeColumns.Select(GetDatabaseObjectIndentifier)) + ")";
            }

            queries.Add(sql);
        }

        /// <inheritdoc />
        public override string GetQueryString_AddUniqueConstraint(string schema, string tableName, List<string> columnNames, string constaintName)
        {
            // Gives ALTER TABLE schema.table ADD CONSTRAINT name UNIQUE (col, ...), with each name
            // passed through the identifier quoting.
            return string.Format("ALTER TABLE {0}.{1} ADD CONSTRAINT {2} UNIQUE ({3})",
                GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(tableName), GetDatabaseObjectIndentifier(constaintName),
                string.Join(", ", columnNames.Select(GetDatabaseObjectIndentifier)));
        }

        #endregion

        #region Identity

        /// <summary>IDENTITY columns number the rows themselves: nothing to prepare.</summary>
        public override void AddIdentityInitializationQueries(List<string> queries, string schema, string tableName, string identityFieldName)
        {
        }

        /// <summary>IDENTITY columns number the rows themselves: nothing to finish.</summary>
        public override void AddIdentityFinalizationQueries(List<string> queries, string schema, string tableName, string identityFieldName)
        {
        }

        /// <summary>
        /// Adds a row to the import table: each named constant's value in its column (columns added as
        /// needed), and the identity override in the identity column when one is given.
        /// </summary>
        public override void AddInsertValueDataRow(DataTable importTable, List<AttributeConstant> constants, string identityField, int? identityOverride)
        {
            // The work lives in the internal static AddDataRow, which needs no generator instance.
            AddDataRow(importTable, constants, identityField, identityOverride);
        }

        internal static void AddDataRow(DataTable importTable, List<AttributeConstant> constants, string identityField, int? identityOverride)
        {
            // The table's columns grow with the data. A missing column is added with the type of
            // the first value seen, or as string when that value is null, and later rows must
            // supply values convertible to that type.
            DataRow row = importTable.NewRow();
            foreach (AttributeConstant constant in constants)
            {
                string columnName = constant.DatabaseColumnName;
                if (string.IsNullOrEmpty(columnName))
                {
                    // Constants without a column name are skipped, not rejected.
                    continue;
                }

                // Null becomes DBNull, the form a DataRow takes for a missing value.
                object value = constant.Value ?? DBNull.Value;
                if (!importTable.Columns.Contains(columnName))
                {
                    importTable.Columns.Add(columnName, value is DBNull ? typeof(string) : value.GetType());
                }

                row[columnName] = value;
            }

            // The override is written only when both a field and a value are given; otherwise the
            // row carries no identity value.
            if (!string.IsNullOrEmpty(identityField) && identityOverride.HasValue)
            {
                if (!importTable.Columns.Contains(identityField))
                {
                    importTable.Columns.Add(identityField, typeof(int));
                }

                row[identityField] = identityOverride.Value;
            }

            // The row is added only after all its columns exist. Earlier rows hold DBNull in
            // columns added later.
            importTable.Rows.Add(row);
        }

        #endregion

        #region Upserts and counters

        /// <summary>
        /// One MERGE: the row whose key fields hold the key constants' values is updated with the other
        /// constants, or inserted with all of them when there is none.
        /// </summary>
        public override void GetQueryStrings_UpsertValueRow(List<string> queries, DatabaseTable upsertTable, List<AttributeConstant> constants, List<string> keyFields)
        {
            // Constants without a column name take no part. A constant counts as a key when its
            // column name matches a key field, ignoring case.
            var named = constants.Where(c => !string.IsNullOrEmpty(c.DatabaseColumnName)).ToList();
            bool IsKey(AttributeConstant c) => keyFields.Any(k => string.Equals(k, c.DatabaseColumnName, StringComparison.OrdinalIgnoreCase));
            string source = string.Join(", ", named.Select(c => c.DatabaseName(string.Empty, this) + " AS " + GetDatabaseObjectIndentifier(c.DatabaseColumnName)));
            // For example, key Id with constants Id = 5 and Name = 'x' gives USING (SELECT 5 AS
            // Id, 'x' AS Name) AS s ON t.Id = s.Id, then UPDATE SET t.Name = s.Name, then INSERT
            // (Id, Name) VALUES (s.Id, s.Name), with identifiers quoted.
            string on = string.Join(" AND ", named.Where(IsKey).Select(c => "t." + GetDatabaseObjectIndentifier(c.DatabaseColumnName) + " = s." + GetDatabaseObjectIndentifier(c.DatabaseColumnName)));
            string set = string.Join(", ", named.Where(c => !IsKey(c)).Select(c => "t." + GetDatabaseObjectIndentifier(c.DatabaseColumnName) + " = s." + GetDatabaseObjectIndentifier(c.DatabaseColumnName)));
            string columns = string.Join(", ", named.Select(c => GetDatabaseObjectIndentifier(c.DatabaseColumnName)));
            string values = string.Join(", ", named.Select(c => "s." + GetDatabaseObjectIndentifier(c.DatabaseColumnName)));

            var sql = new StringBuilder(256);
            // HOLDLOCK keeps the key range locked between the match and the insert, so two
            // concurrent upserts of one key cannot both insert.
            sql.AppendFormat("MERGE INTO {0} WITH (HOLDLOCK) AS t USING (SELECT {1}) AS s ON {2}", upsertTable.FullDBName(this), source, on);
            // When every constant is a key there is nothing to update. The WHEN MATCHED branch is
            // left out, and an existing row stays as it is.
            if (set.Length > 0)
            {
                sql.AppendFormat(" WHEN MATCHED THEN UPDATE SET {0}", set);
            }

            // Transact-SQL requires a MERGE statement to end with a semicolon.
            sql.AppendFormat(" WHEN NOT MATCHED THEN INSERT ({0}) VALUES ({1});", columns, values);
            queries.Add(sql.ToString());
        }

        /// <summary>
        /// Initialising sets the key's counter to the increment (row replaced); otherwise the counter is
        /// raised by the increment, the row inserted with the increment when there is none, and the last
        /// script reads the new value (IsCounterCalculatedPostUpdate). Returns the value expected.
        /// </summary>
        public override long GetQueryStrings_GetCounterTableScripts(List<string> queries, bool isInitialize, DatabaseTable tblCache, string key, ResolutionLevel resolution, DatabaseColumn cacheKey, DatabaseColumn cacheIncrement, long increment, List<AttributeConstant> otherConstants, long? currentVal)
        {
            AddCounterTableScripts(this, queries, isInitialize, tblCache, key, cacheKey, cacheIncrement, increment, otherConstants);
            // The value is computed here, not read back. Initialising gives the increment;
            // otherwise it is currentVal, or 0 when null, plus the increment. For example, 10 and
            // 5 give 15, while the scripts' final SELECT reads what the table actually holds.
            return isInitialize ? increment : (currentVal ?? 0) + increment;
        }

        internal static void AddCounterTableScripts(QueryGeneratorSQLBase qg, List<string> queries, bool isInitialize, DatabaseTable tblCache, string key, DatabaseColumn cacheKey, DatabaseColumn cacheIncrement, long increment, List<AttributeConstant> otherConstants)
        {
            string table = tblCache.FullDBName(qg);
            string keyColumn = qg.GetDatabaseObjectIndentifier(cacheKey.ColumnName);
            string counterColumn = qg.GetDatabaseObjectIndentifier(cacheIncrement.ColumnName);
            // The key is rendered as a string constant. The increment uses the invariant culture,
            // so it never has group separators.
            string keyValue = new AttributeConstant(key, ColumnDataType.String).DatabaseName(string.Empty, qg);
            string incrementValue = increment.ToString(CultureInfo.InvariantCulture);
            // Other constants without a column name are dropped. Each remaining one goes into the
            // insert's columns and values and into the update's SET list, each piece with its
            // leading comma, so an empty list adds nothing.
            var others = (otherConstants ?? new List<AttributeConstant>()).Where(c => !string.IsNullOrEmpty(c.DatabaseColumnName)).ToList();
            string otherColumns = string.Concat(others.Select(c => ", " + qg.GetDatabaseObjectIndentifier(c.DatabaseColumnName)));
            string otherValues = string.Concat(others.Select(c => ", " + c.DatabaseName(string.Empty, qg)));
            string otherSets = string.Concat(others.Select(c => ", " + qg.GetDatabaseObjectIndentifier(c.DatabaseColumnName) + " = " + c.DatabaseName(string.Empty, qg)));
            string insert = string.Format("INSERT INTO {0} ({1}, {2}{3}) SELECT {4}, {5}{6}", table, keyColumn, counterColumn, otherColumns, keyValue, incrementValue, otherValues);

            // Initialising deletes the key's row and inserts a fresh one holding the increment, so
            // any earlier count is discarded.
            if (isInitialize)
            {
                queries.Add(string.Format("DELETE FROM {0} WHERE {1} = {2}", table, keyColumn, keyValue));
                queries.Add(insert);
                return;
            }

            // The order matters: the UPDATE raises an existing counter, the INSERT adds the row
            // only when the key is absent, and the SELECT reads the result. With the INSERT first,
            // the UPDATE would add the increment a second time. For example, with no row and
            // increment 5, the UPDATE touches nothing, the INSERT writes 5 and the SELECT returns
            // 5.
            queries.Add(string.Format("UPDATE {0} SET {1} = {1} + {2}{3} WHERE {4} = {5}", table, counterColumn, incrementValue, otherSets, keyColumn, keyValue));
            queries.Add(insert + string.Format(" WHERE NOT EXISTS (SELECT 1 FROM {0} WHERE {1} = {2})", table, keyColumn, keyValue));
            queries.Add(string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", counterColumn, table, keyColumn, keyValue));
        }

        #endregion

        #region XML attributes

        /// <summary>
        /// The attribute's values as one XML document per row (root element RootName, one ElementName
        /// element, an element per attribute named after it), built with FOR XML PATH from the parent row.
        /// </summary>
        public override void GetAttributeXMLTempTableCreationStrings(AttributeXML attribute, string parentAlias, string tempTableAlias, ResolutionLevel parentResolution, bool isInQueryFunction, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule tempTableFilter, out string selectSyntax, out string fromSyntax)
        {
            // Null attributes are skipped. Each element is named after its attribute with illegal
            // characters removed, and the query lists and filter are passed on to every
            // attribute's DatabaseName.
            var elements = attribute.Attributes.Where(a => a != null)
                .Select(a => a.DatabaseName(parentAlias, this, preSamplerQueries, tidyUpQueries, tempTableFilter) + " AS " + GetDatabaseObjectIndentifier(RemoveIllegalCharacters(a.Name)));
            // TYPE makes the result xml rather than text. The subquery reads the parent row's
            // columns through parentAlias, so no FROM is needed and fromSyntax is empty.
            selectSyntax = string.Format("(SELECT {0} FOR XML PATH('{1}'), ROOT('{2}'), TYPE)",
                string.Join(", ", elements), ValidateStringConstant(RemoveIllegalCharacters(attribute.ElementName)), ValidateStringConstant(RemoveIllegalCharacters(attribute.RootName)));
            fromSyntax = string.Empty;
        }

        #endregion

        #region Offer history

        /// <summary>
        /// The state rows of the selected offer-history rows whose subscriber key matches the states' address
        /// key (case ignored), each state once per contact and channel execution.
        /// </summary>
        public override void GetQueryStrings_OfferHistoryStatesImportQueries(List<string> queries, string offerHistoryTableName, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, string subscriberKey, bool useCurrentTimestamp, string schema, string eventTimestampFieldName = "Timestamp")
        {
            // For example, subscriberKey Email gives LOWER(a0.Email) = LOWER(a1.AddressKey) AND
            // a0.Selected = 1, with identifiers quoted.
            string match = string.Format("LOWER(a0.{0}) = LOWER(a1.{1}) AND a0.{2} = 1", GetDatabaseObjectIndentifier(subscriberKey), GetDatabaseObjectIndentifier("AddressKey"), GetDatabaseObjectIndentifier("Selected"));
            queries.Add(GetOfferHistoryStatesImport(offerHistoryTableName, offerHistoryStatesTableName, statesTableName, identityFieldName, identityFunctionName, useCurrentTimestamp, schema, eventTimestampFieldName, match));
        }

        /// <summary>As GetQueryStrings_OfferHistoryStatesImportQueries, the states matched on the contact ID they carry.</summary>
        public override void GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactID(List<string> queries, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, bool useCurrentTimestamp, string schema, string eventTimestampFieldName = "Timestamp", bool useOperationalResolutionKey = false, string offerHistoryTableName = "")
        {
            string contactId = GetDatabaseObjectIndentifier("RPContactID");
            string channelExecutionId = GetDatabaseObjectIndentifier("ChannelExecutionID");
            if (!string.IsNullOrEmpty(offerHistoryTableName))
            {
                // With a history table, the states' RPContactID is matched against the history's
                // RPContactID, or against OperationalResolutionKey when
                // useOperationalResolutionKey is set. No Selected filter applies on this path.
                string key = useOperationalResolutionKey ? GetDatabaseObjectIndentifier("OperationalResolutionKey") : contactId;
                queries.Add(GetOfferHistoryStatesImport(offerHistoryTableName, offerHistoryStatesTableName, statesTableName, identityFieldName, identityFunctionName, useCurrentTimestamp, schema, eventTimestampFieldName,
                    string.Format("a0.{0} = a1.{1}", key, contactId)));
                return;
            }

            // No offer-history table: the states carry contact and channel execution themselves.
            string safeSchema = GetDatabaseObjectIndentifier(schema);
            string statesHistory = GetDatabaseObjectIndentifier(offerHistoryStatesTableName);
            string fulfillmentState = GetDatabaseObjectIndentifier("FulfillmentState");
            string eventName = GetDatabaseObjectIndentifier("EventName");
            // The event time is the state row's own timestamp column, unless useCurrentTimestamp
            // is set or no column name is given; then the current timestamp is used.
            string timestamp = useCurrentTimestamp || string.IsNullOrWhiteSpace(eventTimestampFieldName) ? GetQueryString_CurrentTimeStamp() : "a1." + GetDatabaseObjectIndentifier(eventTimestampFieldName);
            // The NOT EXISTS treats two NULL event names as equal, because NULL = NULL is not true
            // in SQL. Without that, a state with no event name would be inserted again on every
            // run.
            queries.Add(
                $"INSERT INTO {safeSchema}.{statesHistory} ({identityFieldName}{contactId}, {channelExecutionId}, {fulfillmentState}, {eventName}, {GetDatabaseObjectIndentifier("Timestamp")}) " +
                $"SELECT {identityFunctionName}a1.{contactId}, a1.{channelExecutionId}, a1.{fulfillmentState}, a1.{eventName}, {timestamp} " +
                $"FROM {safeSchema}.{GetDatabaseObjectIndentifier(statesTableName)} a1 " +
                $"WHERE NOT EXISTS(SELECT 1 FROM {safeSchema}.{statesHistory} b0 WHERE b0.{channelExecutionId} = a1.{channelExecutionId} AND b0.{contactId} = a1.{contactId} AND b0.{fulfillmentState} = a1.{fulfillmentState} AND ((b0.{eventName} = a1.{eventName}) OR (b0.{eventName} IS NULL AND a1.{eventName} IS NULL)))");
        }

        /// <summary>As GetQueryStrings_OfferHistoryStatesImportQueries, the states matched on the contact ID or else on the address key.</summary>
        public override void GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactIdOrAddressKey(List<string> queries, string offerHistoryTableName, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, string subscriberKey, bool useCurrentTimestamp, string schema, string eventTimestampFieldName = "Timestamp")
        {
            string contactId = GetDatabaseObjectIndentifier("RPContactID");
            // A state that carries a contact ID must match it exactly. Only a state without one
            // falls back to the case-insensitive address-key match, and both need Selected = 1.
            string match = string.Format("a0.{3} = 1 AND ((a1.{0} IS NOT NULL AND a0.{0} = a1.{0}) OR (a1.{0} IS NULL AND LOWER(a0.{1}) = LOWER(a1.{2})))",
                contactId, GetDatabaseObjectIndentifier(subscriberKey), GetDatabaseObjectIndentifier("AddressKey"), GetDatabaseObjectIndentifier("Selected"));
            queries.Add(GetOfferHistoryStatesImport(offerHistoryTableName, offerHistoryStatesTableName, statesTableName, identityFieldName, identityFunctionName, useCurrentTimestamp, schema, eventTimestampFieldName, match));
        }

        /// <summary>
        /// INSERT of the states (a1) joined to the offer history (a0) on the channel execution and the
        /// given match, leaving out states already recorded. identityFieldName and identityFunctionName
        /// are inserted as given (with their trailing comma, or empty).
        /// </summary>
        private string GetOfferHistoryStatesImport(string offerHistoryTableName, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, bool useCurrentTimestamp, string schema, string eventTimestampFieldName, string match)
        {
            // Contact and channel execution come from the history row (a0); state and event come
            // from the state row (a1).
            string timestamp = useCurrentTimestamp || string.IsNullOrWhiteSpace(eventTimestampFieldName) ? GetQueryString_CurrentTimeStamp() : "a1." + GetDatabaseObjectIndentifier(eventTimestampFieldName);
            string safeSchema = GetDatabaseObjectIndentifier(schema);
            string statesHistory = GetDatabaseObjectIndentifier(offerHistoryStatesTableName);
            string contactId = GetDatabaseObjectIndentifier("RPContactID");
            string channelExecutionId = GetDatabaseObjectIndentifier("ChannelExecutionID");
            string fulfillmentState = GetDatabaseObjectIndentifier("FulfillmentState");
            string eventName = GetDatabaseObjectIndentifier("EventName");
            // With both identity arguments empty, the column and value lists start at RPContactID.
            // The INNER JOIN drops states that have no history row for their channel execution.
            // The NOT EXISTS skips combinations of execution, contact, state and event already
            // recorded before the statement runs.
            return
                $"INSERT INTO {safeSchema}.{statesHistory} ({identityFieldName}{contactId}, {channelExecutionId}, {fulfillmentState}, {eventName}, {GetDatabaseObjectIndentifier("Timestamp")}) " +
                $"SELECT {identityFunctionName}a0.{contactId}, a0.{channelExecutionId}, a1.{fulfillmentState}, a1.{eventName}, {timestamp} " +
                $"FROM {safeSchema}.{GetDatabaseObjectIndentifier(offerHistoryTableName)} a0 INNER JOIN {safeSchema}.{GetDatabaseObjectIndentifier(statesTableName)} a1 ON a0.{channelExecutionId} = a1.{channelExecutionId} " +
                $"WHERE {match} " +
                $"AND NOT EXISTS(SELECT 1 FROM {safeSchema}.{statesHistory} b0 WHERE b0.{channelExecutionId} = a0.{channelExecutionId} AND b0.{contactId} = a0.{contactId} AND b0.{fulfillmentState} = a1.{fulfillmentState} AND ((b0.{eventName} = a1.{eventName}) OR (b0.{eventName} IS NULL AND a1.{eventName} IS NULL)))";
        }

        #endregion
    }
}
