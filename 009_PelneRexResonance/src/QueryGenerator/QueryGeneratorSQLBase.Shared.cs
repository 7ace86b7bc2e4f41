using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Exceptions;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PelneRex.Resonance.QueryGenerator;

/// <summary>
/// Members of the SQL base that the dialects (003's PostgreSQL and Azure SQL generators) call on it or share:
/// name limits, the injection check of custom SQL, cloning of the base settings, an analyze attribute's syntax,
/// the aggregate join from the join column's table, and the forms that forward to the fuller overloads.
/// </summary>
public abstract partial class QueryGeneratorSQLBase
{
    /// <summary>Cuts the name to MaximumObjectNameLength.</summary>
    public override string GetDBLimitedFieldName(string fieldName)
    {
        if (string.IsNullOrEmpty(fieldName) || fieldName.Length <= MaximumObjectNameLength)
        {
            return fieldName;
        }

        return fieldName.Substring(0, MaximumObjectNameLength);
    }

    /// <summary>
    /// True when the text holds a statement separator, a comment or a keyword that changes data, schema
    /// or server state; a plain expression or SELECT passes. String literals are not looked into.
    /// </summary>
    public override bool IsSQLInjectionRisk(string SQL)
    {
        if (string.IsNullOrWhiteSpace(SQL))
        {
            return false;
        }

        string withoutLiterals = Regex.Replace(SQL, "'([^']|'')*'", "''");
        return Regex.IsMatch(withoutLiterals, @"(;|--|/\*|\*/|\b(INSERT|UPDATE|DELETE|MERGE|DROP|ALTER|CREATE|TRUNCATE|GRANT|REVOKE|EXEC|EXECUTE|CALL)\b)", RegexOptions.IgnoreCase);
    }

    /// <summary>Copies the base settings (schemas, time zone, version, batch limits, SQL options) to a clone.</summary>
    protected void CloneBaseProperties(QueryGeneratorSQLBase cloned)
    {
        cloned.DefaultSchema = DefaultSchema;
        cloned.WriteSchema = WriteSchema;
        cloned.DataImportSchema = DataImportSchema;
        cloned.PIIVaultSchema = PIIVaultSchema;
        cloned.AdditionalSchema = AdditionalSchema == null ? null! : new List<string>(AdditionalSchema);
        cloned.TimezoneOverride = TimezoneOverride;
        cloned.DataWarehouseVersion = DataWarehouseVersion;
        cloned.InsertBatchLimit = InsertBatchLimit;
        cloned.OfferHistoryStatesInsertBatchLimit = OfferHistoryStatesInsertBatchLimit;
        cloned.UseSelectIntoOverUpdate = UseSelectIntoOverUpdate;
        cloned.UseIdentityTempTables = UseIdentityTempTables;
    }

    /// <summary>
    /// Adds an analyze attribute to the column list (joining its table to the resolution level's when
    /// it stands elsewhere) and returns its syntax.
    /// </summary>
    protected string GetQueryStrings_TranslateAnalyzeDefinition_AddAttribute(string defaultTableAlias, IAttribute attribute, ResolutionLevel resolutionLevel, ActiveJoins activeJoins, List<string> preQueries, List<string> tidyUpQueries, IDatabaseRule? filter, ref string additionalFromClause, ref string columns)
    {
        string attributeAlias = defaultTableAlias;
        if (attribute.DatabaseTable != null && attribute.DatabaseTable.TableName != resolutionLevel.DefaultTable.TableName)
        {
            ITableJoin join = attribute.GetJoin(resolutionLevel, _JoinList);
            if (join != null)
            {
                attributeAlias = AddActiveJoins(ref activeJoins, join, resolutionLevel.DefaultTable, defaultTableAlias, attribute.DatabaseTable, true);
            }
        }

        string syntax = attribute.DatabaseName(attributeAlias, this, preQueries, tidyUpQueries, filter?.GetSelectionRule());
        columns = string.IsNullOrEmpty(columns) ? syntax : columns + ", " + syntax;
        return syntax;
    }

    /// <summary>Sums of integers run in bigint and averages in decimal, so they do not overflow.</summary>
    protected virtual string GetQueryStrings_TranslateAnalyzeDefinition_CastForOverflows(ColumnDataType dataType, string functionName)
    {
        return dataType == ColumnDataType.Decimal ? "CAST(" + functionName + " AS decimal(38,6))" : "CAST(" + functionName + " AS bigint)";
    }

    /// <summary>
    /// Joins the table that holds the aggregate's join column to the aggregated table and returns the
    /// aggregated table's alias.
    /// </summary>
    protected string AddAggregateJoinsFromParent(ref ActiveJoins tableJoins, ITableJoin foundJoin, TableJoinSimple simpleJoin, AttributeAggregate attrAg, DatabaseTable leftTable, string aggregateTableAliasRoot)
    {
        return AddActiveJoins(ref tableJoins, foundJoin, leftTable, aggregateTableAliasRoot, attrAg.TableToAggregate, false);
    }

    /// <inheritdoc />
    public override QueryFunctionCollection GetFunctions() => GetFunctions(CultureInfo.CurrentUICulture);

    /// <inheritdoc />
    public override string GetDatabaseType(ColumnDataType dataType, int length) => GetDatabaseType(dataType, length, true);

    /// <inheritdoc />
    public override string GetCounterDataType(bool isNullable) => GetDatabaseType(ColumnDataType.BigInteger, 0, isNullable);

    /// <inheritdoc />
    public override string RemoveIllegalCharacters(string DBName) => QueryGeneratorHelper.RemoveIllegalCharacters(DBName);

    /// <inheritdoc />
    public override string General_CovertToTempTableName(string TableName) => TempTablePrefix + TableName;

    /// <summary>A lower-case (so the same quoted or not), collision-free name for the data sampler's working tables.</summary>
    public override string GetDataSampleQueries_GenerateTempTableName(string suffix)
    {
        return GetDBLimitedFieldName("nortalia_" + RemoveIllegalCharacters(suffix ?? string.Empty).ToLowerInvariant() + "_" + Guid.NewGuid().ToString("N"));
    }

    /// <inheritdoc />
    public override string GetSynonymName(string schema, string dbName)
    {
        return string.IsNullOrEmpty(schema) ? GetDatabaseObjectIndentifier(dbName) : GetDatabaseObjectIndentifier(schema) + "." + GetDatabaseObjectIndentifier(dbName);
    }

    /// <inheritdoc />
    public override string GetFormattedTime(TimeSpan time) => time.ToString(@"hh\:mm\:ss\.fff", CultureInfo.InvariantCulture);

    /// <inheritdoc />
    public override string GetQueryString_JoinSubQuery(string query) => "(" + query + ")";

    /// <summary>Nothing needs to follow an ALTER TABLE.</summary>
    public override string GetQueryString_PostAlterTableCommand(string schema, string tableName) => string.Empty;

    /// <summary>The key index in the high 32 bits, the row's key ID in the low ones.</summary>
    public override string GetQueryString_GenerateMessageListKeyExpression(string columName, int keyIndex)
    {
        return string.Format(CultureInfo.InvariantCulture, "CAST({0} AS bigint) * 4294967296 + {{alias}}.{1}", keyIndex, GetDatabaseObjectIndentifier(columName));
    }

    /// <summary>Tuples have no SQL form (see IsDatatypeSupported).</summary>
    public override string GetTupleValue(string alias, TupleValue tuple) => throw PelneRexException.NotSupportedException("GetTupleValue");

    /// <summary>JSON output is not offered (see IsSelectAsJSONSupported).</summary>
    public override string GetJsonSelectQuery(SQLDatabaseDefinition sqlDef, SelectionRule filter, List<string> preSelectQueries, List<string> tidyupQueries) => throw PelneRexException.NotSupportedException("GetJsonSelectQuery");

    /// <summary>JSON output is not offered (see IsSelectAsJSONSupported).</summary>
    public override string ReformatJSONSelectOutput(SQLDatabaseDefinition sqlDef, string jsonOutput) => throw PelneRexException.NotSupportedException("ReformatJSONSelectOutput");

    /// <summary>Every attribute can be written inline, so every one can be cached.</summary>
    public override bool CanCacheAttribute(IAttribute attribute) => attribute != null;

    /// <inheritdoc />
    public override void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, string primaryKeyField, string identityField)
    {
        GetQueryStrings_CreateTable(queries, tbl, string.IsNullOrEmpty(primaryKeyField) ? null! : new PrimaryKeyIndex(primaryKeyField), identityField, false);
    }

    /// <inheritdoc />
    public override void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, List<string> primaryKeyFields, string identityField)
    {
        GetQueryStrings_CreateTable(queries, tbl, primaryKeyFields == null || primaryKeyFields.Count == 0 ? null! : new PrimaryKeyIndex(primaryKeyFields), identityField, false);
    }

    /// <inheritdoc />
    public override void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, PrimaryKeyIndex primaryKeyIndex, string identityField, bool onlyIfTableExists)
    {
        GetQueryStrings_CreateTable(queries, tbl, primaryKeyIndex, identityField, onlyIfTableExists, NORTALIATableType.Other);
    }

    /// <inheritdoc />
    public override string GetQueryString_GetCountGroupBy(IAttribute groupBy, SelectionRule filter, bool applyNoLock)
    {
        return GetQueryString_GetCountGroupBy(new List<IAttribute> { groupBy }, filter, applyNoLock);
    }

    /// <inheritdoc />
    public override void GetQueryStrings_UpdateColumn(List<string> queries, DatabaseTable updateTable, string updateColumn, IAttribute attributeValue, SelectionRule filter, string preUpdateValue)
    {
        GetQueryStrings_UpdateColumns(queries, updateTable, new List<string> { updateColumn }, new List<IAttribute> { attributeValue }, filter, preUpdateValue);
    }

    /// <inheritdoc />
    public override void GetQueryStrings_UpdateColumns(List<string> queries, DatabaseTable updateTable, List<string> updateColumns, List<IAttribute> attributeValues, SelectionRule filter, string preUpdateValue)
    {
        GetQueryStrings_UpdateColumns(queries, updateTable, updateColumns, attributeValues, filter == null ? new List<SelectionRule>() : new List<SelectionRule> { filter }, preUpdateValue);
    }

    /// <inheritdoc />
    public override void GetQueryStrings_TableInsertFromSource(List<string> queries, string schema, string sourceTableName, string destinationTableName, AttributeGroup sourceAttributes, List<string> destinationColumnNames, List<string> destinationKeys, List<IAttribute> sourceKeys, string identityFieldName, bool alwaysExcludeOnKeys, bool useDistinctFromSource = false)
    {
        GetQueryStrings_TableInsertFromSource(queries, schema, sourceTableName, destinationTableName, sourceAttributes, destinationColumnNames, new List<SelectionRule>(), destinationKeys, sourceKeys, identityFieldName, alwaysExcludeOnKeys, useDistinctFromSource);
    }

    /// <inheritdoc />
    public override void GetQueryStrings_TableInsertFromSource(List<string> queries, string schema, string sourceTableName, string destinationTableName, AttributeGroup sourceAttributes, List<string> destinationColumnNames, SelectionRule filter, List<string> destinationKeys, List<IAttribute> sourceKeys, string identityFieldName, bool alwaysExcludeOnKeys, bool useDistinctFromSource = false)
    {
        GetQueryStrings_TableInsertFromSource(queries, schema, sourceTableName, destinationTableName, sourceAttributes, destinationColumnNames, filter == null ? new List<SelectionRule>() : new List<SelectionRule> { filter }, destinationKeys, sourceKeys, identityFieldName, alwaysExcludeOnKeys, useDistinctFromSource);
    }
}
