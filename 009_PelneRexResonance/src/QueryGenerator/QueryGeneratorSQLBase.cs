/*
 * Builds SQL text for a family of SQL dialects: abstract members let each dialect supply
 * temp-table naming, date comparison, existence checks and sampling queries, while this class
 * assembles the statements they share. Creating a table from a query either uses the dialect's
 * single CREATE TABLE AS statement or falls back to creating the table from column metadata and
 * then inserting the selected rows. Aggregate attributes become a grouped sub-select, attached as
 * an EXISTS test, an anonymous derived table or a LEFT JOIN depending on how the caller uses it.
 * Statements are appended to caller-owned lists in execution order, and any failure is logged and
 * rethrown.
 */
using PelneRex.Resonance.Attribute;
using static PelneRex.Resonance.Attribute.AttributeAggregate;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Web;

namespace PelneRex.Resonance.QueryGenerator;

public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
{
    /// <summary>
    /// Each concrete dialect supplies the abstract members from here down; of them, the code below
    /// calls only GetDataSampleQueries_ComplexSampling.
    /// </summary>
    protected abstract string TempTablePrefix { get; }

    protected abstract bool AddUniqueIDPostTableCreation { get; }

    protected abstract string TranslateCriterion_DateComparison(CriterionAssociation critAssoc, string criterionAlias, bool isUnderNot, ActiveJoins aJoins);

    protected abstract string UniqueIDSelectFunction(string schema, string tableName);

    protected abstract void DataSampler_AddPreSelectQueries(IDataSampler sampler, List<string> queries, string schema, string tableName);

    protected abstract void DataSampler_AddPostSelectQueries(IDataSampler sampler, List<string> queries, string schema, string tableName);

    protected abstract void GetDataSampleQueries_ComplexSampling(List<string> queries, string schema, string tableName, IDataSampler sampler, List<string> AddedFields, string columns, bool isTempTable);

    protected abstract string GetTableNameFromFullyQualifiedName(string fullyQualifiedName);

    protected abstract void GetDataSampleQueries_AddUniqueID(List<string> queries, IDataSampler sampler, string schema, string tableName);

    protected abstract string GetIfTableExistsString(string schema, string tableName, bool exists, string query);

    protected abstract string GetIfColumnsExistsString(string schema, string tableName, string columnName, bool exists, string query);

    /// <summary>
    /// The join list passed to the base is the one searched through _JoinList whenever an aggregate
    /// has to reach a table other than its base table.
    /// </summary>
    protected QueryGeneratorSQLBase(TableJoinList JoinList)
        : base(JoinList)
    {
    }

    /// <summary>
    /// Date parts are (keyword, display name) pairs; this subset keeps their order but drops any
    /// keyword listed in the DateDiff exclusion set.
    /// </summary>
    private static IEnumerable<(string, string)> TSQLDateDiffParts => _tsqlDateParts.Where(p => !_tsqlDateDiffExcludedParts.Contains(p.Item1));

    /// <summary>
    /// Each of these getters builds a new list on every access from the same ordered pairs, so a
    /// keyword list and its display-name list line up index by index.
    /// </summary>
    public static List<string> TSQLDatePartKeywords => _tsqlDateParts.Select(p => p.Item1).ToList();

    public static List<string> TSQLDatePartDisplayNames => _tsqlDateParts.Select(p => p.Item2).ToList();

    public static List<string> TSQLDateDiffKeywords => TSQLDateDiffParts.Select(p => p.Item1).ToList();

    public static List<string> TSQLDateDiffDisplayNames => TSQLDateDiffParts.Select(p => p.Item2).ToList();

    public static List<string> TSQLConvertDateStyleCodes => _tsqlConvertDateStyles.Select(p => p.Item1).ToList();

    public static List<string> TSQLConvertDateStyleDisplayNames => _tsqlConvertDateStyles.Select(p => p.Item2).ToList();

    /// <summary>
    /// Public entry point for complex sampling: it starts with no pre-added fields, an empty column
    /// string and the non-temp-table flag.
    /// </summary>
    public override void GetQueryStrings_ComplexSampling(List<string> queries, string schema, string tableName, IDataSampler sampler)
    {
        GetDataSampleQueries_ComplexSampling(queries, schema, tableName, sampler, new List<string>(), "", false);
    }

    /// <summary>
    /// The default throws, so any dialect that reports IsCreateTableAsSupported must override this,
    /// because the create path below calls it.
    /// </summary>
    protected virtual string GetQueryString_CreateTableAs(string columnsToSelect, string fromClauses, string schema, string tableName, out string newTableName)
    {
        throw PelneRexException.NotSupportedException("GetQueryString_CreateTableAs");
    }

    /// <summary>
    /// Convenience overload with no primary key and no extra index.
    /// </summary>
    protected void GetQueryStrings_CreateTableAs(List<string> queries, string columnsToSelect, string fromClauses, string schema, string tableName, List<DatabaseColumn> columnsInTable, out string newTableName)
    {
        GetQueryStrings_CreateTableAs(queries, columnsToSelect, fromClauses, schema, tableName, columnsInTable, null, out newTableName);
    }

    protected void GetQueryStrings_CreateTableAs(List<string> queries, string columnsToSelect, string fromClauses, string schema, string tableName, List<DatabaseColumn> columnsInTable, PrimaryKeyIndex primaryKey, out string newTableName)
    {
        GetQueryStrings_CreateTableAs(queries, columnsToSelect, fromClauses, schema, tableName, columnsInTable, primaryKey, null, out newTableName);
    }

    /// <summary>
    /// Appends the statements that create tableName and fill it with SELECT columnsToSelect FROM
    /// fromClauses, returning the name actually used through newTableName.
    /// </summary>
    protected void GetQueryStrings_CreateTableAs(List<string> queries, string columnsToSelect, string fromClauses, string schema, string tableName, List<DatabaseColumn> columnsInTable, PrimaryKeyIndex primaryKey, DatabaseIndex additionalIndex, out string newTableName)
    {
        try
        {
            // Single-statement path: the dialect may choose a different table name, and that
            // returned name is what the index and finalize steps target.
            if (IsCreateTableAsSupported)
            {
                queries.Add(GetQueryString_CreateTableAs(columnsToSelect, fromClauses, schema, tableName, out newTableName));
                // An extra index is emitted only when one is given and the dialect both indexes
                // temp tables and supports indexing at all.
                if (additionalIndex != null && IsCreatingIndexOnTempTables && IsIndexingSupported)
                {
                    GetQueryStrings_IndexColumn(queries, schema, newTableName, additionalIndex);
                }

                // Finalize runs last, after any index, and the default does nothing.
                GetQueryStrings_FinalizeCreateTableAs(queries, schema, newTableName);
                return;
            }

            // Fallback path: the requested name is kept, and the table is always built in
            // WriteSchema rather than in the schema argument.
            newTableName = tableName;
            DatabaseTable databaseTable = new DatabaseTable
            {
                Schema = WriteSchema,
                TableName = newTableName
            };
            foreach (DatabaseColumn column in columnsInTable)
            {
                // A zero length becomes 50, so a column with Length 0 is declared with length 50
                // while one with Length 120 keeps 120.
                int length = ((column.Length == 0) ? 50 : column.Length);
                // Without an explicit database type, one is derived from the logical DataType and
                // the chosen length; otherwise the stored type is used as given.
                if (string.IsNullOrEmpty(column.DatabaseDataType))
                {
                    databaseTable.AddColumn(column.ColumnName, column.DataType, GetDatabaseType(column.DataType, length), length);
                }
                else
                {
                    databaseTable.AddColumn(column.ColumnName, column.DataType, column.DatabaseDataType, length);
                }
            }

            // Order matters here: the table must exist before the index and before the INSERT, and
            // the index is created before any rows are loaded.
            GetQueryStrings_CreateTable(queries, databaseTable, primaryKey, null, false, NORTALIATableType.Other);
            if (additionalIndex != null && IsCreatingIndexOnTempTables && IsIndexingSupported)
            {
                GetQueryStrings_IndexColumn(queries, schema, tableName, additionalIndex);
            }

            // Rows are copied in a separate INSERT ... SELECT built from the same column and FROM
            // text.
            queries.Add(GetQueryString_InsertFields(newTableName, columnsToSelect, fromClauses, columnsInTable));
        }
        catch (Exception e)
        {
            // The exception is logged and rethrown with throw; so the caller still sees the
            // original exception and stack.
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Hook for dialects that need extra statements after CREATE TABLE AS; the default adds
    /// nothing.
    /// </summary>
    protected virtual void GetQueryStrings_FinalizeCreateTableAs(List<string> queries, string schema, string tableName)
    {
    }

    protected virtual string GetQueryString_InsertFields(string tableName, string columnsToSelect, string fromClauses, List<DatabaseColumn> columnsInTable)
    {
        try
        {
            // No column list is named, so the SELECT must return the same number of columns, in
            // the same order, as the created table.
            return $"INSERT INTO {GetDatabaseObjectIndentifier(WriteSchema)}.{GetDatabaseObjectIndentifier(tableName)} SELECT {columnsToSelect} FROM {fromClauses}";
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    protected virtual void GetNonSubQueryWrapperSyntax(string fromSyntax, string topAlias, string innerAlias, string keyField, string query, out string extraFromSyntax, out string extraWhereSyntax)
    {
        // The default adds no extra FROM or WHERE text; dialects override this to supply their own
        // wrapper syntax.
        extraFromSyntax = string.Empty;
        extraWhereSyntax = string.Empty;
    }

    /// <summary>
    /// Dates before the year 1800 fall below the minimum this generator reports.
    /// </summary>
    public override int MinimumDateTimeYear => 1800;

    protected virtual bool AreSubQueriesSupported => true;

    protected virtual string BigCountSyntax => "COUNT";

    protected virtual bool IsSelectIntoOverUpdateSupported => false;

    protected virtual bool IsIdentityTempTablesSupported => false;

    /// <summary>
    /// Caller-settable flags; this code reads neither, and nothing here ties them to the matching
    /// Is...Supported defaults above.
    /// </summary>
    public bool UseSelectIntoOverUpdate { get; set; }

    public bool UseIdentityTempTables { get; set; }

    /// <summary>
    /// Doubles every single quote, so O'Brien becomes O''Brien; null and empty strings come back
    /// unchanged, and no surrounding quotes are added.
    /// </summary>
    public override string ValidateStringConstant(string constant)
    {
        if (!string.IsNullOrEmpty(constant))
        {
            constant = constant.Replace("'", "''");
        }

        return constant;
    }

    /// <summary>
    /// Example: "SELECT a, b FROM t WHERE x=1 ORDER BY a" becomes "SELECT " + StandardCountSyntax +
    /// "(*)  FROM t WHERE x=1". A query with no " FROM " gives IndexOf -1, and Substring then
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public override string GetCountQueryFromSelectQuery(string selectQuery)
    {
        // Do a blind replace of the SELECT fields, whatever they are, for a COUNT.
        string result = "SELECT " + StandardCountSyntax + "(*) " + selectQuery.Substring(selectQuery.IndexOf(" FROM "));
        // Everything from the first " ORDER BY" onward is cut off, since the count result needs no
        // ordering.
        int containsOrderBy = result.IndexOf(" ORDER BY");
        if (containsOrderBy >= 0)
        {
            return result.Substring(0, containsOrderBy);
        }
        else
        {
            return result;
        }
    }

    public override string TranslateAggregate(AttributeAggregate attrAg, string alias, bool isCriterion, bool isInQueryFunction, out string tempTableAlias)
    {
        try
        {
            // This generates an aggregate query of the attribute, and either 
            // outputs it as a scalar snippet for use is sorting or in combination
            // with another attribute, or as a left join of another table for
            // use input a criterion evaluation.

            // 1. determine what the join needs to be

            DatabaseTable? targetTable = null;
            // isJoin starts true and is cleared only when a usable key column is found.
            // activeAlias names the base table, aJoins is rooted there, and SelectClause defaults
            // to that alias as the prefix for the aggregated column.
            DatabaseColumn? targetColumn = null;
            bool isJoin = true;
            string activeAlias = GetNextAlias();
            ActiveJoins aJoins = new ActiveJoins(attrAg.DatabaseTable, activeAlias);
            string SelectClause = activeAlias;
            // Names are compared case-insensitively, and a null base table name counts as no
            // match.
            if (attrAg.DatabaseTable.TableName?.Equals(attrAg.TableToAggregate.TableName, StringComparison.InvariantCultureIgnoreCase) == true)
            {
                // The table we need to aggregate is the base table, so we don't
                // need to join to it. We just need to aggregate on the type of
                // identifier that we know. This is straightforwards, we can just
                // do it right now.

                targetColumn = attrAg.DatabaseTable.GetColumn(attrAg.AggregateByKey.DatabaseColumnName);
                // A key column missing from the metadata is added as a String of length 0, so
                // targetColumn is never null when the GROUP BY is built later.
                if (targetColumn == null)
                {
                    targetColumn = attrAg.DatabaseTable.AddColumn(attrAg.AggregateByKey.DatabaseColumnName, ColumnDataType.String, 0);
                }

                isJoin = false;
                targetTable = attrAg.TableToAggregate;
            }
            else
            {
                // The table we need to aggregate isn't the base table, so we need 
                // to determine a path to that table.

                ITableJoin? joinFromAggTableToNeeded;
                TableJoinSimple? useTable = null;

                joinFromAggTableToNeeded = _JoinList.GetJoin(attrAg.DatabaseID, attrAg.DatabaseTable.TableName, attrAg.TableToAggregate.TableName);
                // A simple join is used directly. Otherwise the multiple join's members are
                // scanned, and the first one touching the base table on either side is taken.
                if (joinFromAggTableToNeeded is TableJoinSimple simpleJoin)
                {
                    useTable = simpleJoin;
                }
                else
                {
                    foreach (TableJoinSimple join in ((TableJoinMultiple)joinFromAggTableToNeeded).TableJoinList)
                    {
                        if (join.Table1.TableName == attrAg.DatabaseTable.TableName ||
                            join.Table2.TableName == attrAg.DatabaseTable.TableName)
                        {
                            // This join is one we can use to get to what we need.
                            useTable = join;
                            break;
                        }
                    }
                }

                // With no join that touches the base table, the aggregate cannot be placed and the
                // user-facing exception is raised.
                if (useTable == null)
                {
                    throw QueryComponentUserException.AttributeAggregateJoinFound();
                }

                // Determine whether to join to the base table or another table to
                // the aggregate table.

                if (useTable.Table1.TableName == attrAg.DatabaseTable.TableName)
                {
                    // Example: base Customers joined by Customers.ID = Orders.CustomerID,
                    // aggregating by CustomerID. The single key's Orders side matches
                    // case-insensitively, so grouping uses Orders.CustomerID with no join back to
                    // Customers.
                    if (useTable.JoinKeyPairs.Count == 1 && useTable.JoinKeyPairs[0].JoinKey2.ColumnName.ToLower() == attrAg.AggregateByKey.DatabaseColumnName.ToLower())
                    {
                        // We don't need to join on the base table to do this aggregate.

                        isJoin = false;
                        targetColumn = useTable.JoinKeyPairs[0].JoinKey2;
                    }
                    else if (useTable.Table2.GetColumn(attrAg.AggregateByKey.DatabaseColumnName) != null)
                    {
                        // We don't need to join on the base table to do this aggregate.

                        isJoin = false;
                        targetColumn = useTable.Table2.GetColumn(attrAg.AggregateByKey.DatabaseColumnName);
                    }
                }
                else if (useTable.Table2.TableName == attrAg.DatabaseTable.TableName)
                {
                    // Mirror of the branch above for when the base table is the join's Table2,
                    // checking the Table1 side instead.
                    if (useTable.JoinKeyPairs.Count == 1 && useTable.JoinKeyPairs[0].JoinKey1.ColumnName.ToLower() == attrAg.AggregateByKey.DatabaseColumnName.ToLower())
                    {
                        // We don't need to join on the base table to do this aggregate.

                        isJoin = false;
                        targetColumn = useTable.JoinKeyPairs[0].JoinKey1;
                    }
                    else if (useTable.Table1.GetColumn(attrAg.AggregateByKey.DatabaseColumnName) != null)
                    {
                        // We don't need to join on the base table to do this aggregate.

                        isJoin = false;
                        targetColumn = useTable.Table1.GetColumn(attrAg.AggregateByKey.DatabaseColumnName);
                    }
                }

                // Perform any joins needed to do this aggregate.

                if (isJoin)
                {
                    // Joining back to the base table groups on its primary key, so without one the
                    // aggregate cannot be expressed.
                    if (attrAg.DatabaseTable.PrimaryKeyColumn == null)
                    {
                        throw QueryComponentException.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured();
                    }

                    // A self-join on the primary key puts the base table into aJoins first. The
                    // next call extends the path to the aggregated table, and its alias becomes
                    // the prefix for the aggregated column.
                    TableJoinSimple joinFromBase = new TableJoinSimple(attrAg.DatabaseTable, attrAg.DatabaseTable);
                    joinFromBase.AddJoinKeyPair(attrAg.DatabaseTable.PrimaryKeyColumn, attrAg.DatabaseTable.PrimaryKeyColumn);
                    targetTable = attrAg.DatabaseTable;
                    activeAlias = AddActiveJoins(ref aJoins, joinFromBase, targetTable, activeAlias, attrAg.DatabaseTable, false);
                    SelectClause = AddActiveJoins(ref aJoins, joinFromAggTableToNeeded, attrAg.DatabaseTable, activeAlias, attrAg.TableToAggregate, false);
                }
                else if (targetColumn.DatabaseTable.TableName != attrAg.TableToAggregate.TableName)
                {
                    ITableJoin? joinFromBaseToAdditionalBase;

                    targetTable = targetColumn.DatabaseTable;
                    joinFromBaseToAdditionalBase = _JoinList.GetJoin(attrAg.DatabaseID, targetTable.TableName, attrAg.TableToAggregate.TableName);
                    SelectClause = AddActiveJoins(ref aJoins, joinFromBaseToAdditionalBase, targetTable, activeAlias, attrAg.TableToAggregate, false);
                }
                else
                {
                    targetTable = attrAg.TableToAggregate;
                }
            }

            string SelectClauseWithoutAs = "";
            // Builds the bare aggregate expression. With SelectClause t2 and a Sum over Amount,
            // the result is roughly SUM(t2.Amount); Count ignores the function column altogether.
            switch (attrAg.Function)
            {
                case AttributeAggregate.AggregateFunction.Count:
                    SelectClauseWithoutAs = StandardCountSyntax + "(*)";
                    break;
                case AttributeAggregate.AggregateFunction.Sum:
                    SelectClauseWithoutAs = string.Format("SUM({0}.{1})", SelectClause, attrAg.FunctionColumn.ShortDBName(this));
                    break;
                case AttributeAggregate.AggregateFunction.Minimum:
                    SelectClauseWithoutAs = string.Format("MIN({0}.{1})", SelectClause, attrAg.FunctionColumn.ShortDBName(this));
                    break;
                case AttributeAggregate.AggregateFunction.Maximum:
                    SelectClauseWithoutAs = string.Format("MAX({0}.{1})", SelectClause, attrAg.FunctionColumn.ShortDBName(this));
                    break;
                case AttributeAggregate.AggregateFunction.Average:
                    SelectClauseWithoutAs = string.Format("AVG({0}.{1})", SelectClause, attrAg.FunctionColumn.ShortDBName(this));
                    break;
                case AttributeAggregate.AggregateFunction.Custom:
                    string customFunction = attrAg.CustomFunction ?? string.Empty;
                    // The custom text is checked before substitution, and text that
                    // IsSQLInjectionRisk flags aborts the translation with an exception.
                    if (IsSQLInjectionRisk(customFunction))
                    {
                        throw PelneRexException.InvalidOperationException("CustomFunction");
                    }
                    // Every {alias} is replaced by the alias in SelectClause, so
                    // "{alias}.Qty*{alias}.Price" with alias t2 becomes "(t2.Qty*t2.Price)".
                    SelectClauseWithoutAs = "(" + customFunction.Replace("{alias}", SelectClause) + ")";
                    break;
            }

            // Construct any filtering required for this aggregate
            string FilterClause = "";
            if (attrAg.Filter?.IsSQLRule == true)
            {
                // This aggregate is being evaluated against a SQL rule, which means
                // that we need to evaluate it against the FilterClause, irrespectively
                // of whether the FilterClause is rooted in the table being aggregated
                // by or some other table.

                SelectionRule selectionRuleToFilterOn = attrAg.Filter.GetSelectionRule();
                // This is a reference comparison of the tables. A rule rooted anywhere else is
                // added as criteria under a temporary rule rooted at the aggregated table, so the
                // WHERE text is resolved against that table.
                if (selectionRuleToFilterOn.DatabaseTable != attrAg.TableToAggregate)
                {
                    selectionRuleToFilterOn = new SelectionRule("Aggregate filter", new ResolutionLevel("Temp", attrAg.TableToAggregate));
                    selectionRuleToFilterOn.AddCriteria(attrAg.Filter.GetSelectionRule());
                }

                FilterClause = GetWhereQuery(selectionRuleToFilterOn, GetCurrentAlias());
                // WHERE is added only when the rule produced text, so an empty filter leaves the
                // sub-select unfiltered.
                if (!String.IsNullOrEmpty(FilterClause))
                {
                    FilterClause = string.Format(" WHERE {0}", FilterClause);
                }
            }

            // Figure out what to join on
            string strTargetAlias = "";
            string AggregateByClause = "";
            string FromAlias = "";
            // Prefers the column name as declared in the base table's metadata, and falls back to
            // the configured key name when no such column exists.
            string? targetColumnName = attrAg.AggregateByKey.DatabaseColumnName;
            DatabaseColumn? realTargetColumn = attrAg.DatabaseTable.GetColumn(targetColumnName);
            if (realTargetColumn != null)
            {
                targetColumnName = realTargetColumn.ColumnName;
            }
            if (isJoin)
            {
                // In the join case, grouping uses the base table's alias from the active joins
                // with the quoted key name; otherwise it uses the target column on activeAlias.
                FromAlias = aJoins.GetActiveJoinByTable(attrAg.DatabaseTable.TableName).Alias;
                strTargetAlias = GetDatabaseObjectIndentifier(targetColumnName);
            }
            else
            {
                FromAlias = activeAlias;
                strTargetAlias = targetColumn.ShortDBName(this);
            }
            AggregateByClause = string.Format(" GROUP BY {0}.{1}", FromAlias, strTargetAlias);

            // Join it into this query
            string aggTable = aJoins.GetFullJoinQuery(this, targetTable, activeAlias);
            // The derived table gets a fresh alias, which is also handed back to the caller
            // through tempTableAlias.
            tempTableAlias = GetNextAlias();

            string JoinClause = "";
            if (isCriterion)
            {
                // Criterion form: a grouped sub-select keeps only keys whose aggregate passes the
                // HAVING test and is correlated to the outer alias on the key. The HAVING text
                // ends with a literal placeholder token that this method does not fill in.
                JoinClause = string.Format(" EXISTS ( SELECT 1 FROM (SELECT {9}.{7}, {0} FROM {1}{2}{3} HAVING {8} ***RPIPARAM***) AS {4} WHERE {5}.{6}={4}.{7})", RenameSelectReturnValue(SelectClauseWithoutAs, "NORTALIAAggregate"), aggTable, FilterClause, AggregateByClause, tempTableAlias, alias, GetDatabaseObjectIndentifier(targetColumnName), strTargetAlias, SelectClauseWithoutAs, FromAlias);
                // This must go into the HAVING clause of the expression, since we need to be able
                // to filter on properties of the aggregate, which is already known by the time we calculate the
                // HAVING clause. But the tempTableAlias isn't known by then, so we need to make this hack work.
            }
            else if (isInQueryFunction)
            {
                // We need to join on whatever power values this has, so just create
                // an anonymous table so that the join will work.

                if (String.IsNullOrEmpty(FilterClause))
                {
                    // With no filter, the correlation to the outer alias becomes the whole WHERE,
                    // giving, for example, " WHERE a1.CustomerID=a3.CustomerID".
                    FilterClause = string.Format(" WHERE {0}.{1}={2}.{3}", alias, GetDatabaseObjectIndentifier(targetColumnName), FromAlias, strTargetAlias);
                }
                else
                {
                    // FilterClause already begins with " WHERE", so the correlation is appended
                    // with AND.
                    FilterClause = string.Format("{4} AND {0}.{1}={2}.{3}", alias, GetDatabaseObjectIndentifier(targetColumnName), FromAlias, strTargetAlias, FilterClause);
                }

                // The correlation sits inside the sub-select, so this anonymous derived table
                // needs no ON clause.
                JoinClause = string.Format(" (SELECT {6}.{5}, {0} FROM {1}{2}{3}) AS {4}", RenameSelectReturnValue(SelectClauseWithoutAs, "NORTALIAAggregate"), aggTable, FilterClause, AggregateByClause, tempTableAlias, strTargetAlias, FromAlias);
            }
            else
            {
                // The default form is a LEFT JOIN, so outer rows with no matching aggregated rows
                // are kept, with a NULL aggregate column.
                JoinClause = string.Format(" LEFT JOIN (SELECT {8}.{7}, {0} FROM {1}{2}{3}) AS {4} ON {5}.{6}={4}.{7}", RenameSelectReturnValue(SelectClauseWithoutAs, "NORTALIAAggregate"), aggTable, FilterClause, AggregateByClause, tempTableAlias, alias, GetDatabaseObjectIndentifier(targetColumnName), strTargetAlias, FromAlias);
            }
            return JoinClause;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// A dotted name with exactly two parts has each part quoted separately, so "o.Amount" is
    /// quoted as table and column. Any other name is quoted as one identifier.
    /// </summary>
    public override string GetQueryString_AggregateFunction(AttributeAggregate.AggregateFunction function, string columnName)
    {
        try
        {
            // columnName's previously would have already been transformed with ShortDBName which wouldn't
            // quote the object name.  If QuoteObjectNames is true, we need to wrap this column name in
            // quotes.

            if (!string.IsNullOrWhiteSpace(columnName))
            {
                var splitName = columnName.Split('.');

                if (splitName.Length == 2)
                {
                    columnName = GetDatabaseObjectIndentifier(splitName[0]) + "." + GetDatabaseObjectIndentifier(splitName[1]);
                }
                else
                {
                    columnName = GetDatabaseObjectIndentifier(columnName);
                }
            }

            switch (function)
            {
                case AttributeAggregate.AggregateFunction.Count:

                    // Count over an empty name counts all rows; a named column is counted
                    // DISTINCT.
                    if (string.IsNullOrWhiteSpace(columnName))
                    {
                        return StandardCountSyntax + "(*)";
                    }
                    else
                    {
                        return StandardCountSyntax + "(DISTINCT " + GetDatabaseObjectIndentifier(columnName) + ")";
                    }

                case AttributeAggregate.AggregateFunction.Sum:
                    return string.Format("SUM({0})", GetDatabaseObjectIndentifier(columnName));

                case AttributeAggregate.AggregateFunction.Minimum:
                    return string.Format("MIN({0})", GetDatabaseObjectIndentifier(columnName));

                case AttributeAggregate.AggregateFunction.Maximum:
                    return string.Format("MAX({0})", GetDatabaseObjectIndentifier(columnName));

                case AttributeAggregate.AggregateFunction.Average:
                    return string.Format("AVG({0})", GetDatabaseObjectIndentifier(columnName));

                case AttributeAggregate.AggregateFunction.Custom:
                    // Custom returns the name as quoted above, with no function wrapped around it.
                    return columnName;

                default:
                    // Any function value not listed falls back to counting all rows.
                    return StandardCountSyntax + "(*)";
            }
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }
}
