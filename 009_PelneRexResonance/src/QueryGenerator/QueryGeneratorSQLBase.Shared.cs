using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.SelectionRules;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PelneRex.Resonance.QueryGenerator;

/// <summary>
/// Members of the SQL base that the dialects (003's PostgreSQL generator) call on it: name limits,
/// the injection check of custom SQL, cloning of the base settings, an analyze attribute's syntax and
/// the aggregate join from the join column's table.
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
}
