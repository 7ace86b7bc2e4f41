/*
 * Turns attribute definitions into SQL text for the generator. It builds 'Y'/'N' expressions for
 * flag attributes, queries that list an attribute's most frequent values with their counts, and
 * CASE expressions that map a column to band names. Callers pass in lists that these methods
 * append to: statements that must run before the main query go to the query or pre-sampler list,
 * and DROP statements go to the tidy-up list. Flag and band generation log any exception and then
 * rethrow it. Fresh table aliases come from GetNextAlias.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.QueryGenerator
{
    public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
    {
        /// <summary>
        /// Produces a select expression and an optional FROM fragment that mark each parent row 'Y'
        /// or 'N' by whether it satisfies the flag's rule. Rules that need joins are evaluated in a
        /// subquery, or in an intermediate table, that is left-joined back on the key column. Rules
        /// without joins become an inline CASE over parentAlias.
        /// </summary>
        public override void GetAttributeFlagTempTableCreationStrings(AttributeFlag attribute, 
            string parentAlias, string tempTableAlias, 
            ResolutionLevel parentResolution, bool isInQueryFunction,
            List<string> preSamplerQueries, List<string> tidyUpQueries, 
            SelectionRule tempTableFilter,
            out string selectSyntax, out string fromSyntax)
        {
            try
            {
                SelectionRule attributeSelectionRule = null;
                // Only SQL-backed flag rules can be rendered here; any other rule kind is rejected
                // before any output is assigned.
                if (!attribute.FlagRule.IsSQLRule)
                {
                    throw QueryComponentException.UnexpectedRuleType();
                }
                SelectionRule attributeRule = attribute.FlagRule.GetSelectionRule();
                // The wrapper rule either keeps the flag rule's own resolution level or takes the
                // parent's. That choice decides which default table and key column are used for
                // the join back to the parent.
                if (attribute.UseAttributeResolution)
                {
                    attributeSelectionRule = new SelectionRule(
                        attribute.Name, attributeRule.ResolutionLevel);
                }
                else
                {
                    attributeSelectionRule = new SelectionRule(
                        attribute.Name, parentResolution);
                }

                // Add criteria.
                CriterionAssociation associatedRule = attributeSelectionRule.AddCriteria(attributeRule);
                // The sub-query key and the join override are copied onto the association only
                // when set. Either one being set also forces the joined-subquery path below, even
                // when the rule has no joins.
                if (attribute.TreatAsSubQueryKey != null)
                {
                    associatedRule.TreatAsSubQueryKey = attribute.TreatAsSubQueryKey;
                }
                if (attribute.TableJoinOverride != null)
                {
                    associatedRule.TableJoinOverride = attribute.TableJoinOverride;
                }

                // Select if somebody exists with a join to this table.
                if (attributeSelectionRule.ContainsJoins || attribute.TreatAsSubQueryKey != null || attribute.TableJoinOverride != null)
                {
                    // Joined path: the rule is evaluated against its own table under a new alias.
                    // Its matching keys are left-joined to the parent, so a missing match yields
                    // NULL and therefore 'N'.
                    string tableAlias = GetNextAlias();

                    // Add in the intermediate temp table filter too.
                    if (IsUsingIntermediateFlagTables && tempTableFilter != null)
                    {
                        // The intermediate-table filter is added before optimisation, so it
                        // narrows the rows that get stored. It is ignored when intermediate tables
                        // are off.
                        attributeSelectionRule.Add(tempTableFilter);
                    }

                    // Optimise the rule.
                    CriterionAssociation optimisedRule = Optimise(new CriterionAssociation(attributeSelectionRule));
                    // The cast assumes the optimised association's criterion implements ICriteria;
                    // anything else throws InvalidCastException here.
                    ICriteria attrCriterion = (ICriteria)optimisedRule.Criterion;

                    // Get the WHERE string.
                    string whereQueryString = string.Empty;
                    ActiveJoins joins = GetJoinsForCriteria(attrCriterion, tableAlias, true);
                    string appendToQueryForTempTables = string.Empty;
                    // With temp-table joins, the WHERE is built against an inner alias and
                    // wrapped. The wrapper returns extra text that must follow the FROM clause,
                    // and the outer WHERE string.
                    if (joins.HasTempTableJoins)
                    {
                        // Excute the where statment in an additonal subquery so that the temp table joins can execute inside it.
                        string subTableAlias = GetNextAlias();
                        string subWhereQueryString = GetWhereQuery(optimisedRule, subTableAlias, joins);

                        // Determine the key from the primary key or resolution key.
                        string selectKey;
                        // The inner key is the table's primary key when one is named. Otherwise it
                        // is the resolution key of a SelectionRule criterion, and with neither the
                        // method throws.
                        if (!string.IsNullOrWhiteSpace(attrCriterion.DatabaseTable.PrimaryKey))
                        {
                            selectKey = GetDatabaseObjectIndentifier(attrCriterion.DatabaseTable.PrimaryKey);
                        }
                        else if (attrCriterion is SelectionRule selectionRuleHere)
                        {
                            selectKey = GetDatabaseObjectIndentifier(selectionRuleHere.ResolutionLevel.ResolutionKey.ColumnName);
                        }
                        else
                        {
                            throw QueryComponentException.NoPrimaryKeyIsDefinedForTable(attrCriterion.DatabaseTable.TableName);
                        }

                        // Generate the subquery.
                        string subQuery = joins.GetFullJoinQuery(this, attrCriterion.DatabaseTable, subTableAlias, true);

                        // Wrap it and append query elements.
                        GetNonSubQueryWrapperSyntax(
                            subQuery,
                            tableAlias,
                            subTableAlias, selectKey, subWhereQueryString, out appendToQueryForTempTables, out whereQueryString);
                    }
                    else
                    {
                        whereQueryString = GetWhereQuery(optimisedRule, tableAlias, joins);
                    }
                    // An empty condition produces no WHERE keyword at all, rather than a dangling
                    // " WHERE ".
                    if (!String.IsNullOrEmpty(whereQueryString))
                    {
                        whereQueryString = string.Format(" WHERE {0}", whereQueryString);
                    }

                    // Get the primary key.
                    DatabaseColumn primaryKeyColumn = null;
                    // Key lookup for the join back to the parent: the default table's primary key
                    // column wins over the resolution key. Without either there is nothing to join
                    // on, so the method throws.
                    if (attributeSelectionRule.ResolutionLevel.DefaultTable.PrimaryKeyColumn != null)
                    {
                        primaryKeyColumn = attributeSelectionRule.ResolutionLevel.DefaultTable.PrimaryKeyColumn;
                    }
                    else if (attributeSelectionRule.ResolutionLevel.ResolutionKey != null)
                    {
                        primaryKeyColumn = attributeSelectionRule.ResolutionLevel.ResolutionKey;
                    }
                    else
                    {
                        throw QueryComponentException.NoPrimaryOrResolutionKeyFoundOnTheTable(attributeSelectionRule.ResolutionLevel.DefaultTable.TableName);
                    }
                    // The short key name is used both inside the subquery and in the ON clause.
                    // With tempTableAlias t5 and key id, the select becomes (CASE WHEN t5.id IS
                    // NULL THEN 'N' ELSE 'Y' END).
                    string tableKeyColumn = primaryKeyColumn.ShortDBName(this);

                    // Get the attribute DB name.
                    selectSyntax = string.Format(@"(CASE WHEN {0}.{1} IS NULL THEN 'N' ELSE 'Y' END)", tempTableAlias, tableKeyColumn);

                    string tempTableName;
                    // With intermediate tables, the matching keys are materialised first by a
                    // pre-sampler statement, and the FROM fragment then reads that table.
                    // Otherwise the join and WHERE are inlined as a derived table. In both forms
                    // the ON clause reads like parentAlias.id = tempTableAlias.id.
                    if (IsUsingIntermediateFlagTables)
                    {
                        tempTableName = GetDataSampleQueries_GenerateTempTableName("af");
                        // The generated name is passed in, and the final name comes back through
                        // the out parameter. Only that returned name may be used for the join and
                        // the drop.
                        GetQueryStrings_CreateTableAs(
                            preSamplerQueries,
                            $"{tableAlias}.{tableKeyColumn}",
                            joins.GetFullJoinQuery(this, attributeSelectionRule.DatabaseTable, tableAlias) + whereQueryString,
                            WriteSchema,
                            tempTableName,
                            [primaryKeyColumn],
                            null,
                            out tempTableName);
                        // The name is schema-qualified after creation, so the DROP and the FROM
                        // fragment below both address the table in WriteSchema.
                        tempTableName = $"{GetDatabaseObjectIndentifier(WriteSchema)}.{tempTableName}";
                        // The drop is queued in the tidy-up list; the caller must run it after the
                        // main query that reads the table.
                        tidyUpQueries.Add($"DROP TABLE {tempTableName}");

                        // Get from syntax.
                        fromSyntax = String.Format(" LEFT OUTER JOIN (SELECT {1} FROM {0}) AS {2} ON {3}.{1} = {2}.{1}",
                            tempTableName,
                            tableKeyColumn,
                            tempTableAlias,
                            parentAlias);
                    }
                    else
                    {
                        // Get from syntax.
                        fromSyntax = String.Format(" LEFT OUTER JOIN (SELECT {0}.{1} FROM {2}{3}) AS {4} ON {5}.{1} = {4}.{1}",
                            tableAlias,
                            tableKeyColumn,
                            joins.GetFullJoinQuery(this, attributeSelectionRule.DatabaseTable, tableAlias),
                            whereQueryString,
                            tempTableAlias,
                            parentAlias);
                    }

                    // Put appendToQueryForTempTables after the FROM syntax.
                    if (!string.IsNullOrEmpty(appendToQueryForTempTables))
                    {
                        // Text from the temp-table wrapper must come after the join fragment.
                        // Appending it anywhere else would separate it from the subquery it
                        // belongs to.
                        fromSyntax = fromSyntax + " " + appendToQueryForTempTables;
                    }
                }
                else
                {
                    // Join-free rules are translated directly against the parent alias and need no
                    // FROM fragment.
                    string whereQueryS = GetWhereQuery(attributeSelectionRule, parentAlias);
                    // An empty condition means every row qualifies, so the flag becomes the
                    // constant 'Y'. GetAttributeValueQueryStrings checks for exactly that literal.
                    if (string.IsNullOrEmpty(whereQueryS))
                    {
                        // Always true.
                        selectSyntax = "'Y'";
                        fromSyntax = "";
                        return;
                    }

                    // For example, a condition p.age > 18 becomes (CASE WHEN p.age > 18 THEN 'Y'
                    // ELSE 'N' END).
                    selectSyntax = $"(CASE WHEN {whereQueryS} THEN 'Y' ELSE 'N' END)";
                    fromSyntax = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with a bare throw, which keeps the
                // original stack trace.
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the statements that return up to noRows distinct values of the attribute, each
        /// with its row count, ordered by count descending. Setup statements come first in queries,
        /// the final SELECT last, and cleanup goes to tidyUpQueries.
        /// </summary>
        public override void GetAttributeValueQueryStrings(IAttribute attr, int noRows, ICriterion filterCriterion, out List<string> queries, out List<string> tidyUpQueries)
        {
            queries = new List<string>();
            tidyUpQueries = new List<string>();

            // DEFAULT DB NAME SETTINGS
            const string tableAlias = "a";
            // The fixed alias "a" names the attribute's base table in FROM, WHERE and the value
            // expression alike. Aliases from GetNextAlias must therefore not collide with it.
            string tableNameDB = tableAlias;

            // FROM CLAUSE
            DatabaseTable attributeTable = attr.DatabaseTable;
            ActiveJoins joins = new ActiveJoins(attr.DatabaseTable, tableAlias);
            // The attribute can register its own extra joins before the FROM text is rendered.
            // Doing it after GetFullJoinQuery would leave them out.
            attr.AddAdditionalJoins(this, joins, tableAlias);
            string fullFromClause = joins.GetFullJoinQuery(this, attributeTable, tableAlias);

            // WHERE CLAUSE
            string queryRangeQuery = "";
            if (filterCriterion != null)
            {
                // A copy is attached to the temporary rule rather than the caller's criterion
                // instance.
                ICriterion th = filterCriterion.Copy();
                // The unnamed rule's resolution level is built on the attribute's table, which
                // gives the filter a root to be translated against alias "a".
                SelectionRule tempRule = new SelectionRule("", new ResolutionLevel(attributeTable));
                tempRule.AddCriterion(th);
                string where = GetWhereQuery(tempRule, tableNameDB);
                if (!String.IsNullOrEmpty(where))
                {
                    // No WHERE is added when there is no filter or it translates to nothing, so
                    // every row is counted.
                    queryRangeQuery = string.Format(" WHERE {0}", where);
                }
            }

            // GET THE VALUE OF THE ATTRIBUTE
            string attributeDBName = "";

            string preSelectSyntax = "";
            string postSelectSyntax = "";

            // Check if the attribute should be created as an temp table.
            if (attr.IsTempTableCreationRequired)
            {
                // Attributes that need a temp table write their creation statements into queries
                // and drops into tidyUpQueries. They return the value expression and a join
                // fragment that is appended to FROM.
                attr.GetTempTableCreationStrings(
                    tableNameDB,
                    GetNextAlias(),
                    this,
                    attr.DefaultResolution,
                    false,
                    queries,
                    tidyUpQueries,
                    null,
                    out attributeDBName,
                    out postSelectSyntax);
                // The join fragment is appended to the FROM clause before the WHERE is attached,
                // so the filter applies to the joined rows.
                fullFromClause += postSelectSyntax;
            }
            else if (attr.HasMultipleTableReferences)
            {
                // Attributes that span several tables add their joins to the shared ActiveJoins.
                // They also return a fragment appended to FROM, in the same way as the temp-table
                // case.
                attr.GetMultipleTableSelectSyntax(
                    tableNameDB,
                    tableAlias,
                    this,
                    joins,
                    queries,
                    tidyUpQueries,
                    null,
                    false,
                    out attributeDBName,
                    out postSelectSyntax);
                fullFromClause += postSelectSyntax;
            }
            else
            {
                // Get the direct DB name.
                attributeDBName = attr.DatabaseName(tableNameDB, this, queries, tidyUpQueries, null);
            }

            // Aggregates are counted through an intermediate table.
            if (attr is AttributeAggregate)
            {
                // Create the intermediate table holding the values.
                string tempTableName = GetDataSampleQueries_GenerateTempTableName("av");
                // Aggregate values are first stored in a column called Value in a new WriteSchema
                // table. The counting SELECT then groups that stored column, with alias "a" reused
                // for the new table.
                this.GetQueryStrings_CreateTableAs(
                    queries,
                    this.RenameSelectReturnValue(attributeDBName, "Value"),
                    string.Format("{0}{1}", fullFromClause, queryRangeQuery),
                    WriteSchema,
                    tempTableName,
                    [ attr.GetAsNewColumn(this, tempTableName, "Value") ],
                    null,
                    out tempTableName);

                // Count the values held in the intermediate table.
                queries.Add(this.GetQueryString_TakeTop(
                    $@"SELECT {GetDatabaseObjectIndentifier("Value")}, {RenameSelectReturnValue(BigCountSyntax + "(*)", "TableCount")}{preSelectSyntax} FROM {GetDatabaseObjectIndentifier(WriteSchema)}.{tempTableName} {tableAlias} GROUP BY {GetDatabaseObjectIndentifier("Value")} ORDER BY {BigCountSyntax}(*) DESC",
                    noRows));

                // Drop the table.
                GetQueryStrings_DropTable(tidyUpQueries, WriteSchema, tempTableName);
                // Returning here means the data-type check below is never applied to aggregate
                // attributes.
                return;
            }

            // Make sure the selected field is a data type.
            if (attr.DataType == ColumnDataType.None) throw QueryGeneratorUserException.AttributeTypeDoesNotSupportGetingValues(attr.GetType());

            // A flag that is always true.
            if (attr is AttributeFlag && attributeDBName == "'Y'")
            {
                // For an always-true flag the value is the constant 'Y', so one ungrouped row with
                // the total count is enough. The data-type check above has already passed by this
                // point.
                queries.Add(this.GetQueryString_TakeTop($@"SELECT {RenameSelectReturnValue(attributeDBName, "Value")}, {RenameSelectReturnValue(BigCountSyntax + "(*)", "TableCount")}{preSelectSyntax} FROM {fullFromClause}{queryRangeQuery}", noRows));
                // Returning skips the general query below. That query groups on the value
                // expression itself, so NULL values form their own counted group, and then keeps
                // the top noRows groups by count.
                return;
            }

            // Return only the top value, ordered by count. (including NULL as a value).
            queries.Add(this.GetQueryString_TakeTop($@"SELECT {RenameSelectReturnValue(attributeDBName, "Value")}, {RenameSelectReturnValue(BigCountSyntax + "(*)", "TableCount")}{preSelectSyntax} FROM {fullFromClause}{queryRangeQuery} GROUP BY {attributeDBName} ORDER BY {BigCountSyntax}(*) DESC",
                noRows));
        }

        /// <summary>
        /// Renders a CASE expression that maps attributeDBName to band names. Discrete, value-range
        /// and relative-date bands are handled. Bands are tested in list order, so the first band
        /// that matches wins. Other band types, and bands with no usable limits, add no WHEN
        /// clause.
        /// </summary>
        public override string GetQueryString_Case(string attributeDBName, List<IAttributeBand> bands, string defaultValue, string alias, ColumnDataType attributeDataType)
        {
            try
            {
                StringBuilder rt = new StringBuilder(512);
                rt.Append("CASE");
                foreach (IAttributeBand ib in bands)
                {
                    if (ib is DiscreteValueBand)
                    {
                        DiscreteValueBand b = ib as DiscreteValueBand;

                        // Escape.
                        string bandName = string.Empty;
                        if (b.Name != null)
                        {
                            // Single quotes are removed rather than doubled, so a band named
                            // O'Neil yields THEN 'ONeil'. A null name becomes the empty literal
                            // ''.
                            bandName = b.Name.Replace("'", "");
                        }

                        // A band with no values adds nothing, a single value becomes an equality
                        // or IS NULL test, and several values become an IN list.
                        switch (b.DiscreteValues.Count)
                        {
                            case 0: // Nothing.
                                break;
                            case 1: // Simple value.
                                AttributeConstant discreteValue = b.DiscreteValues.First();
                                // A null constant cannot be compared with =, so it becomes an IS
                                // NULL test instead.
                                if (discreteValue.Value == null)
                                {
                                    rt.Append(String.Format(@" WHEN {0} IS NULL THEN '{1}'", attributeDBName, bandName));
                                }
                                else
                                {
                                    rt.Append(String.Format(@" WHEN {0} = {1} THEN '{2}'", attributeDBName, discreteValue.DatabaseName(alias, this), bandName));
                                }
                                break;
                            default: // Group.
                                // Example: values 1, 2 and null on column c yield " WHEN c IN
                                // (1,2) OR c IS NULL THEN 'x'". Null values alone yield " WHEN c
                                // IS NULL THEN 'x'".
                                rt.Append(" WHEN ");

                                // Need to strip out the null constants.
                                bool foundNull = false;
                                bool foundValue = false;
                                // NULL inside IN never matches. Null constants are therefore left
                                // out of the list and matched by an IS NULL test appended after
                                // it.
                                foreach (AttributeConstant dv in b.DiscreteValues)
                                {
                                    if (dv.Value == null)
                                    {
                                        foundNull = true;
                                        continue;
                                    }
                                    // The first non-null value opens the IN list, and each later
                                    // one is preceded by a comma. That is why the closing
                                    // parenthesis below depends on foundValue.
                                    rt.Append(foundValue ? "," : String.Format(@"{0} IN (", attributeDBName));
                                    foundValue = true;
                                    rt.Append(dv.DatabaseName(alias, this));
                                }

                                if (foundValue) rt.Append(")");

                                // If we found null, we need to append a WHERE OR NULL.
                                if (foundNull)
                                {
                                    // OR is used only when an IN list came before it; otherwise
                                    // the null test stands alone after WHEN.
                                    rt.Append(String.Format(foundValue ? @" OR {0} IS NULL" : @"{0} IS NULL", attributeDBName));
                                }

                                rt.Append(String.Format(@" THEN '{0}'", bandName));
                                break;
                        }
                    }
                    else if (ib is ValueRangeBand)
                    {
                        ValueRangeBand b = ib as ValueRangeBand;
                        // A range with neither limit defined is skipped entirely, so no WHEN
                        // clause is written for it.
                        if (b.LowerRangeLimitMode == LowerRangeLimit.Undefined && b.HigherRangeLimitMode == HigherRangeLimit.Undefined) continue;

                        // Escape.
                        string bandName = string.Empty;
                        if (b.Name != null)
                        {
                            bandName = b.Name.Replace("'", "");
                        }

                        // Example: lower MoreThanOrEqualTo 10 and higher LessThan 20 give " WHEN c
                        // >= 10 AND c < 20 THEN 'x'". A lower MoreThan 5 alone gives " WHEN c > 5
                        // THEN 'x'".
                        rt.Append(String.Format(@" WHEN {0}", attributeDBName));
                        if (b.LowerRangeLimitMode != LowerRangeLimit.Undefined)
                        {
                            rt.Append(@" >");
                            if (b.LowerRangeLimitMode == LowerRangeLimit.MoreThanOrEqualTo)
                            {
                                rt.Append(@"=");
                            }
                            // The limit value is wrapped in an AttributeConstant of the
                            // attribute's data type, so it is rendered as a literal of that type.
                            rt.Append(String.Format(@" {0}", new AttributeConstant(b.LowerRangeValue, attributeDataType).DatabaseName(alias, this)));
                            if (b.HigherRangeLimitMode != HigherRangeLimit.Undefined)
                            {
                                // AND plus a second reference to the column is written only when
                                // both limits exist, which keeps a one-sided range well formed.
                                rt.Append(String.Format(@" AND {0}", attributeDBName));
                            }
                        }
                        if (b.HigherRangeLimitMode != HigherRangeLimit.Undefined)
                        {
                            rt.Append(@" <");
                            if (b.HigherRangeLimitMode == HigherRangeLimit.LessThanOrEqualTo)
                            {
                                rt.Append(@"=");
                            }
                            rt.Append(String.Format(@" {0}", new AttributeConstant(b.HigherRangeValue, attributeDataType).DatabaseName(alias, this)));
                        }
                        rt.Append(String.Format(@" THEN '{0}'", bandName));
                    }
                    else if (ib is RelativeDateBand)
                    {
                        RelativeDateBand b = ib as RelativeDateBand;
                        // Both limits being NoLimit means the band matches no range, so it is
                        // skipped. The same happens for the lower/higher combinations below that
                        // use continue.
                        if (b.LowerRangeLimitMode == RelativeDateOperator.NoLimit && b.HigherRangeLimitMode == RelativeDateOperator.NoLimit) continue;

                        // Escape.
                        string bandName = string.Empty;
                        if (b.Name != null)
                        {
                            bandName = b.Name.Replace("'", "");
                        }

                        // The band is assembled in its own builder and copied into rt only at the
                        // end. When a continue skips the band, nothing partial is left in the
                        // CASE.
                        StringBuilder sb = new StringBuilder(128);
                        sb.Append(@" WHEN ");
                        // CriterionDateComparison is built on an AttributeConstant, and the
                        // translator renders it as the quoted literal 'NORTALIA_RDB_REPLACE'. Every
                        // Replace below turns that literal into attributeDBName. This only works
                        // while the constant is rendered exactly that way; otherwise the literal
                        // stays in the SQL and the band compares against text.
                        AttributeConstant rplConstantAttr = new AttributeConstant("NORTALIA_RDB_REPLACE", ColumnDataType.DateTime);
                        // Both criteria share the same placeholder constant and interval unit and
                        // differ only in interval count: the lower count goes to the lower
                        // criterion and the higher count to the upper criterion.
                        CriterionDateComparison criterionLower = new CriterionDateComparison(rplConstantAttr);
                        criterionLower.CompareToNow = true;
                        criterionLower.TimeInterval = b.TimeInterval;
                        criterionLower.NoOfIntervals = b.LowerNumberOfIntervals;
                        CriterionDateComparison criterionUpper = new CriterionDateComparison(rplConstantAttr);
                        criterionUpper.CompareToNow = true;
                        criterionUpper.TimeInterval = b.TimeInterval;
                        criterionUpper.NoOfIntervals = b.HigherNumberOfIntervals;
                        switch (b.LowerRangeLimitMode)
                        {
                            // Lower limit before now: the lower window's within-before test is
                            // combined with the upper criterion. AND NOT cuts out a second
                            // before-now window, while OR adds an after-now or greater-or-equal
                            // condition.
                            case RelativeDateOperator.BeforeNow:
                                switch (b.HigherRangeLimitMode)
                                {
                                    case RelativeDateOperator.BeforeNow:
                                        criterionLower.Operator = CriterionOperator.IsWithinBefore;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionLower), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        sb.Append(" AND NOT ");
                                        criterionUpper.Operator = CriterionOperator.IsWithinBefore;
                                        // The third argument is true only for the translations
                                        // that follow AND NOT; every other translation in this
                                        // method passes false.
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionUpper), alias, true, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                    case RelativeDateOperator.Now:
                                        criterionLower.Operator = CriterionOperator.IsWithinBefore;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionLower), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                    case RelativeDateOperator.AfterNow:
                                        criterionLower.Operator = CriterionOperator.IsWithinBefore;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionLower), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        sb.Append(" OR ");
                                        criterionUpper.Operator = CriterionOperator.IsWithinAfter;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionUpper), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                    case RelativeDateOperator.NoLimit:
                                        criterionLower.Operator = CriterionOperator.IsWithinBefore;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionLower), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        sb.Append(" OR ");
                                        criterionUpper.Operator = CriterionOperator.GreaterThanEqualTo;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionUpper), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                }
                                break;
                            // A lower limit at now can only pair with a later upper limit.
                            // BeforeNow or Now as the upper limit skips the band.
                            case RelativeDateOperator.Now:
                                switch (b.HigherRangeLimitMode)
                                {
                                    case RelativeDateOperator.BeforeNow:
                                        // This continue applies to the enclosing foreach, so the
                                        // whole band is dropped without a WHEN clause.
                                        continue;
                                    case RelativeDateOperator.Now:
                                        continue;
                                    case RelativeDateOperator.AfterNow:
                                        criterionUpper.Operator = CriterionOperator.IsWithinAfter;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionUpper), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                    case RelativeDateOperator.NoLimit:
                                        criterionUpper.Operator = CriterionOperator.GreaterThanEqualTo;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionUpper), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                }
                                break;
                            // Lower limit after now: the upper criterion is tested first, and the
                            // lower window's within-after test is then excluded with AND NOT.
                            case RelativeDateOperator.AfterNow:
                                switch (b.HigherRangeLimitMode)
                                {
                                    case RelativeDateOperator.BeforeNow:
                                        continue;
                                    case RelativeDateOperator.Now:
                                        continue;
                                    case RelativeDateOperator.AfterNow:
                                        criterionUpper.Operator = CriterionOperator.IsWithinAfter;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionUpper), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        sb.Append(" AND NOT ");
                                        criterionLower.Operator = CriterionOperator.IsWithinAfter;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionLower), alias, true, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                    case RelativeDateOperator.NoLimit:
                                        criterionUpper.Operator = CriterionOperator.GreaterThanEqualTo;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionUpper), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        sb.Append(" AND NOT ");
                                        criterionLower.Operator = CriterionOperator.IsWithinAfter;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionLower), alias, true, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                }
                                break;
                            // With no lower limit, the lower criterion is first translated as
                            // less-than-or-equal. Depending on the higher limit, a within-before
                            // exclusion or a within-after alternative is then added.
                            case RelativeDateOperator.NoLimit:
                                switch (b.HigherRangeLimitMode)
                                {
                                    case RelativeDateOperator.NoLimit:
                                        continue;
                                    case RelativeDateOperator.BeforeNow:
                                        criterionLower.Operator = CriterionOperator.LessThanEqualTo;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionLower), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        sb.Append(" AND NOT ");
                                        // Here the same lower criterion object is translated twice
                                        // with different operators. Its operator is overwritten
                                        // between the two calls, so the assignment has to come
                                        // right before each translation.
                                        criterionLower.Operator = CriterionOperator.IsWithinBefore;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionLower), alias, true, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                    case RelativeDateOperator.Now:
                                        criterionLower.Operator = CriterionOperator.LessThanEqualTo;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionLower), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                    case RelativeDateOperator.AfterNow:
                                        criterionLower.Operator = CriterionOperator.LessThanEqualTo;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionLower), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        sb.Append(" OR ");
                                        criterionUpper.Operator = CriterionOperator.IsWithinAfter;
                                        sb.Append(TranslateCriterion_DateComparison(new CriterionAssociation(criterionUpper), alias, false, null).Replace("'NORTALIA_RDB_REPLACE'", attributeDBName));
                                        break;
                                }
                                break;
                        }
                        // Every relative-date band that is not skipped ends with its
                        // quote-stripped name as the result.
                        sb.Append(String.Format(@" THEN '{0}'", bandName));
                        rt.Append(sb.ToString());
                    }
                }
                // Rows that match no band get the default, with its quotes stripped in the same
                // way. With no default, standard SQL CASE returns NULL for them.
                if (!String.IsNullOrEmpty(defaultValue))
                {
                    rt.Append(string.Format(" ELSE '{0}'", defaultValue.Replace("'", "")));
                }
                rt.Append(" END");
                return rt.ToString();
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown unchanged, so callers still receive
                // the original exception.
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
