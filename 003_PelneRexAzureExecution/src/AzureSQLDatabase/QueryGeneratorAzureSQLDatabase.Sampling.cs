/*
 * Builds Transact-SQL text for sampling and analysis and appends it to lists the caller supplies,
 * so the order of each list is the order the statements run in. Simple sampling rewrites one
 * SELECT with a TOP and an ORDER BY. Complex sampling recreates a label column, fills it with one
 * CTE-based UPDATE per sample definition, and then removes the unlabelled rows. Both paths share
 * GetSampleTop and GetSampleOrderBy, which can emit executor placeholders instead of literal
 * numbers. The analyze query threads one ActiveJoins instance by ref through its helpers, so every
 * attribute and the filter add their joins before the FROM clause is written.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PelneRex.Azure.Execution.AzureSQLDatabase
{
    /// <summary>
    /// The Transact-SQL forms of sampling (simple and labelled), the analyze query and the
    /// update-based marking of selected offer-history rows. Row limits are TOP clauses; the
    /// "//{...}" tokens in them are the placeholders the executor fills from the stored TOTAL
    /// and RUNNING_TOTAL counts, as in the other generators.
    /// </summary>
    public partial class QueryGeneratorAzureSQLDatabase
    {
        #region Sampling

        /// <summary>
        /// Limits the sampling query to the first sample definition's size (a count, a percentage of the
        /// stored TOTAL, or the cumulative cap) with TOP, in the sampler's order (NEWID() for random).
        /// </summary>
        public override void GetDataSampleQueries_SimpleSampling(List<string> queries, string query, IDataSampler sampler, string orderBy, List<string> AddedFields, string countQuery)
        {
            try
            {
                // First() throws when the sampler has no definitions, and the catch below logs and
                // rethrows that. Any definitions after the first do not affect simple sampling.
                SampleDefinition sampleDefinition = sampler.SampleDefinitions.First();
                // The callback queues the "{TOTAL}" count query ahead of the sampled query.
                // GetSampleTop calls it only for a percentage definition, so the count runs before
                // the TOP that needs it.
                string top = GetSampleTop(sampleDefinition, sampler.CumulativeSamplingCappingLimit, true, () => queries.Add("{TOTAL}" + countQuery));

                // Only one trailing semicolon is removed, so that the ORDER BY can be appended to
                // the same statement.
                if (query.EndsWith(";"))
                {
                    query = query.Substring(0, query.Length - 1);
                }

                // The sampler's own order takes priority, and the caller's orderBy is used only
                // when the sampler yields none. The empty prefix leaves the ORDER BY columns
                // unqualified.
                string order = GetSampleOrderBy(sampler, string.Empty);
                query += string.IsNullOrEmpty(order) ? orderBy : order;
                // An empty top means no value and no cap, and the query then returns every row.
                if (!string.IsNullOrEmpty(top))
                {
                    query = InsertTop(query, top);
                }

                queries.Add(query);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace, after it
                // has been logged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Labels the rows of the sample table: for each sample definition in turn, its share of the rows
        /// not labelled yet (that pass its filter, in the sampler's order) gets the definition's name in
        /// the label field; the rows left without a label are deleted at the end.
        /// </summary>
        protected override void GetDataSampleQueries_ComplexSampling(List<string> queries, string schema, string tableName, IDataSampler sampler, List<string> AddedFields, string columns, bool isTempTable)
        {
            try
            {
                // The unique ID column is added before the label column is recreated. Either the
                // sampler's needs or post-sampling dedupe can call for it.
                if (IsUniqueIDRequired(sampler) || sampler.IsDedupePostSamplingRequired)
                {
                    GetDataSampleQueries_AddUniqueID(queries, sampler, schema, tableName);
                }

                string safeSchema = GetDatabaseObjectIndentifier(schema);
                string safeTable = GetDatabaseObjectIndentifier(tableName);
                string label = GetDatabaseObjectIndentifier(sampler.SampleLabelField);

                // Dropping and re-adding the label column clears labels left by any earlier run.
                // The new nullable column starts NULL on every row, and NULL is what marks a row
                // as not labelled yet.
                queries.Add(GetQueryString_DropColumn(schema, tableName, sampler.SampleLabelField));
                GetQueryStrings_AddColumn(queries, schema, tableName, sampler.SampleLabelField, "nvarchar(200) NULL", false);

                // The TOTAL count is queued once and before any UPDATE, so every percentage
                // definition is measured against the full table rather than the rows still
                // unlabelled.
                if (sampler.SampleDefinitions.Any(s => s.SamplePercentVolume == ePercentVolume.Percent))
                {
                    queries.Add("{TOTAL}SELECT " + StandardCountSyntax + "(*) FROM " + safeSchema + "." + safeTable);
                }

                bool isFirst = true;
                foreach (SampleDefinition sampleDefinition in sampler.SampleDefinitions)
                {
                    if (sampler.CumulativeSamplingCappingLimit != null)
                    {
                        // With a cumulative cap, nothing is labelled before the first definition,
                        // so a fixed token carrying 0 is queued instead of a count. Each later
                        // definition re-counts the rows already labelled.
                        queries.Add(isFirst ? "//{&RUNNING_TOTAL@0}" : "{RUNNING_TOTAL}SELECT " + StandardCountSyntax + "(*) FROM " + safeSchema + "." + safeTable + " WHERE " + label + " IS NOT NULL");
                    }

                    // Here isSimple is false and there is no callback, because the TOTAL query for
                    // percentages was already queued above.
                    string top = GetSampleTop(sampleDefinition, sampler.CumulativeSamplingCappingLimit, false, null);
                    // Only unlabelled rows are eligible, so each row receives at most one label
                    // and earlier definitions get first pick.
                    string where = "a1." + label + " IS NULL";
                    if (sampleDefinition.Filter != null)
                    {
                        // The filter is resolved against alias a1, the same alias the CTE below
                        // declares for the table.
                        string filter = GetDataSamples_ResolveFilter(sampler, sampleDefinition.Filter, tableName, "a1", sampleDefinition.TableJoinOverride!);
                        if (!string.IsNullOrEmpty(filter))
                        {
                            where += " AND " + filter;
                        }
                    }

                    // The sample name goes through ValidateStringConstant and is then wrapped in
                    // quotes as a SQL string literal.
                    string name = "'" + ValidateStringConstant(sampleDefinition.SampleName) + "'";
                    // Updating through CTE s changes the underlying table rows that the inner TOP
                    // and ORDER BY selected. For example, a random sampler with Value 100 and no
                    // cap produces: WITH s AS (SELECT TOP (100) a1.<label> FROM <schema>.<table>
                    // a1 WHERE a1.<label> IS NULL ORDER BY NEWID()) UPDATE s SET <label> =
                    // '<name>'.
                    queries.Add(string.Format("WITH s AS (SELECT {0}a1.{1} FROM {2}.{3} a1 WHERE {4}{5}) UPDATE s SET {1} = {6}",
                        string.IsNullOrEmpty(top) ? string.Empty : "TOP (" + top + ") ", label, safeSchema, safeTable, where, GetSampleOrderBy(sampler, "a1."), name));
                    isFirst = false;
                }

                // This runs after every UPDATE has been queued. It is given the labelled and
                // unlabelled conditions on alias o, together with the sampler's added indexes.
                AddDeleteRowsQueries(schema, tableName, "o." + label + " IS NOT NULL", "o." + label + " IS NULL", "o", queries, sampler.AddedIndexes);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The row count of a sample: a plain number, or a placeholder the executor fills ("%value" of the
        /// TOTAL, "+cap" of the cumulative cap left, or both). addTotal runs when the TOTAL is needed.
        /// </summary>
        private static string GetSampleTop(SampleDefinition sampleDefinition, long? cap, bool isSimple, Action? addTotal)
        {
            // Count and percent text come from the same Value in different ways. Convert.ToInt64
            // makes a whole number for a count, while percent keeps the invariant-culture text. A
            // fractional Value such as 12.5 gives percent "12.5".
            string value = sampleDefinition.Value.HasValue ? Convert.ToInt64(sampleDefinition.Value.Value).ToString(CultureInfo.InvariantCulture) : string.Empty;
            string percent = sampleDefinition.Value.HasValue ? sampleDefinition.Value.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            if (!sampleDefinition.Value.HasValue)
            {
                // A definition without a value is unlimited when there is no cap. When there is a
                // cap, it takes whatever is left of the cap.
                return cap == null ? string.Empty : "//{+" + cap + "}";
            }

            if (sampleDefinition.SamplePercentVolume == ePercentVolume.Percent)
            {
                // Only simple sampling queues the TOTAL from here, because complex sampling queues
                // it once for all its definitions.
                if (isSimple)
                {
                    addTotal?.Invoke();
                }

                // Value 10 with no cap gives "//{%10}"; with a cap of 5000 it gives
                // "//{%10@5000}".
                return cap == null ? "//{%" + percent + "}" : "//{%" + percent + "@" + cap + "}";
            }

            // A count of 200 gives "200" without a cap, and "//{+5000@200}" with a cap of 5000.
            return cap == null ? value : "//{+" + cap + "@" + value + "}";
        }

        /// <summary>The sampler's ORDER BY: NEWID() for random, the order attributes for the ordered rules, ROW_NUMBER modulo for Nthing.</summary>
        private string GetSampleOrderBy(IDataSampler sampler, string prefix)
        {
            // Both random rules return NEWID() without using the prefix.
            if (sampler.SamplingRule == eSamplingRule.Random || sampler.SamplingRule == eSamplingRule.RandomPickAndDuplicate)
            {
                return " ORDER BY NEWID()";
            }

            // A null order list is treated as empty, and entries without an attribute are dropped.
            var orderAttributes = (sampler.SamplingOrderAttributes ?? Enumerable.Empty<OrderByAttribute>()).Where(o => o.Attribute != null).ToList();
            // NoSampling produces no ORDER BY even when order attributes are set.
            if (orderAttributes.Count == 0 || sampler.SamplingRule == eSamplingRule.NoSampling)
            {
                return string.Empty;
            }

            string columns = string.Join(", ", orderAttributes.Select(o => prefix + GetDatabaseObjectIndentifier(o.Attribute.DatabaseColumnName) + (o.OrderDirection == eOrderBy.Descending ? " DESC" : string.Empty)));
            if (sampler.SamplingRule == eSamplingRule.Nthing)
            {
                SampleDefinition first = sampler.SampleDefinitions.First();
                // The modulus is a placeholder built from the first definition's Value. It uses a
                // different marker for percentage and count volumes.
                string size = first.SamplePercentVolume == ePercentVolume.Percent ? "//{^p@" + first.Value + "}" : "//{^v@" + first.Value + "}";
                // Rows sort by their position modulo n and then by the columns. With n = 3 and ten
                // ordered rows, ROW_NUMBER starts at 1, so the remainders are 1,2,0,1,2,0,1,2,0,1.
                // The result is rows 3,6,9, then 1,4,7,10, then 2,5,8, and a TOP (3) takes every
                // third row.
                return " ORDER BY ROW_NUMBER() OVER (ORDER BY " + columns + ") % " + size + ", " + columns;
            }

            return " ORDER BY " + columns;
        }

        /// <summary>Puts TOP (n) after the first SELECT (and DISTINCT) of the statement.</summary>
        private static string InsertTop(string query, string top)
        {
            // The pattern is anchored at the start, allows leading whitespace, and replaces only
            // the first match. "SELECT DISTINCT a FROM t" with top 100 becomes "SELECT DISTINCT
            // TOP (100) a FROM t", and a statement not starting with SELECT is left unchanged.
            return new Regex(@"^(\s*SELECT(\s+DISTINCT)?)\s", RegexOptions.IgnoreCase).Replace(query, "$1 TOP (" + top + ") ", 1);
        }

        #endregion

        #region Analyze

        /// <summary>
        /// One GROUP BY query over the analyze definition's attribute (or its several attributes, or the
        /// attribute and its crosstab attribute) with the selected aggregations of its function attribute,
        /// filtered by its filter and ordered as it says.
        /// </summary>
        public override void GetQueryStrings_TranslateAnalyzeDefinition(AnalyzeDefinition analyzeDefinition, out string queryString, out List<string> preQueries, out List<string> tidyUpQueries)
        {
            try
            {
                preQueries = new List<string>();
                tidyUpQueries = new List<string>();
                ResolutionLevel resolutionLevel = analyzeDefinition.ResolutionLevel;
                if (resolutionLevel == null && analyzeDefinition.FirstAttribute != null)
                {
                    // With no resolution level given, one is derived from the first attribute's
                    // table, keyed by that table's primary key.
                    resolutionLevel = analyzeDefinition.FirstAttribute.DatabaseTable!.GetAsDefaultResolutionLevel(analyzeDefinition.FirstAttribute.DatabaseTable.PrimaryKey);
                }

                if (resolutionLevel == null)
                {
                    // The catch below logs this exception and rethrows it.
                    throw PelneRexException.NotSupportedException("GetQueryStrings_TranslateAnalyzeDefinition without a resolution level");
                }

                // One alias names the resolution table. Every join added through activeJoins hangs
                // off it.
                string alias = GetNextAlias();
                var activeJoins = new ActiveJoins(resolutionLevel.DefaultTable, alias);
                var groupAttributes = new List<IAttribute>();
                // In multi-attribute mode, Attribute and CrosstabAttribute are ignored.
                if (analyzeDefinition.IsMultiAttributeEnabled)
                {
                    groupAttributes.AddRange(analyzeDefinition.MultiAttributes);
                }
                else
                {
                    groupAttributes.Add(analyzeDefinition.Attribute);
                    if (analyzeDefinition.CrosstabAttribute != null)
                    {
                        groupAttributes.Add(analyzeDefinition.CrosstabAttribute);
                    }
                }

                SelectionRule? attributeFilter = analyzeDefinition.Filter?.GetSelectionRule();
                var columnList = new List<string>();
                // Null attributes are skipped. Each remaining attribute can add joins to
                // activeJoins and statements to preQueries and tidyUpQueries.
                foreach (IAttribute attribute in groupAttributes.Where(a => a != null))
                {
                    columnList.Add(GetAnalyzeAttributeSyntax(attribute, resolutionLevel, alias, ref activeJoins, preQueries, tidyUpQueries, attributeFilter));
                }

                string columns = string.Join(", ", columnList);
                // The function attribute goes through the same path as the grouped columns, so any
                // join it needs lands in the shared activeJoins.
                string function = analyzeDefinition.FunctionAttribute == null ? string.Empty : GetAnalyzeAttributeSyntax(analyzeDefinition.FunctionAttribute, resolutionLevel, alias, ref activeJoins, preQueries, tidyUpQueries, attributeFilter);
                // Sums and averages of integers run in bigint and decimal so they do not overflow.
                string sumOf = function;
                string averageOf = function;
                if (analyzeDefinition.FunctionAttribute != null)
                {
                    switch (analyzeDefinition.FunctionAttribute.DataType)
                    {
                        case ColumnDataType.Integer:
                        case ColumnDataType.BigInteger:
                            sumOf = "CAST(" + function + " AS bigint)";
                            averageOf = "CAST(" + function + " AS decimal(38,6))";
                            break;
                        default:
                            // For any type other than Integer and BigInteger, the sum and the
                            // average use the same expression from CastForOtherDataType.
                            sumOf = GetQueryStrings_TranslateAnalyzeDefinition_CastForOtherDataType(analyzeDefinition.FunctionAttribute.DataType, function);
                            averageOf = sumOf;
                            break;
                    }
                }

                string count = StandardCountSyntax + "(*)";
                var aggregations = new List<string>();
                bool hasCountedTotal = false;
                foreach (string aggregation in analyzeDefinition.SelectedAggregations)
                {
                    // Aggregation names this method does not know return an empty string and are
                    // skipped.
                    string sql = GetAnalyzeAggregation(aggregation, count, function, sumOf, averageOf);
                    // This records whether a row count is already selected, so IncludeTotalCount
                    // does not add a second COUNT column.
                    hasCountedTotal |= sql == count;
                    if (!string.IsNullOrEmpty(sql))
                    {
                        aggregations.Add(sql);
                    }
                }

                // "Total Count" maps to no SQL of its own; the count is appended here instead.
                // Adding the name to SelectedAggregations changes the caller's list, and the
                // Contains check keeps repeated calls from duplicating it.
                if (analyzeDefinition.IncludeTotalCount && !hasCountedTotal)
                {
                    aggregations.Add(count);
                    if (!analyzeDefinition.SelectedAggregations.Contains("Total Count"))
                    {
                        analyzeDefinition.SelectedAggregations.Add("Total Count");
                    }
                }

                SelectionRule selectionRule = GetAnalyzeDefinitionFilter(analyzeDefinition, resolutionLevel);
                // The filter's criteria contribute their joins before the FROM clause is built, so
                // GetFullJoinQuery includes them.
                CriterionAssociation optimised = Optimise(new CriterionAssociation(selectionRule));
                GetJoinsForCriteria(ref activeJoins, (ICriteria)optimised.Criterion, alias, true);
                string where = GetWhereQuery(optimised, alias, activeJoins, false);

                var query = new StringBuilder(256);
                query.Append("SELECT ").Append(columns);
                if (aggregations.Count > 0)
                {
                    query.Append(", ").Append(string.Join(", ", aggregations));
                }

                query.Append(" FROM ").Append(activeJoins.GetFullJoinQuery(this, selectionRule.DatabaseTable, alias));
                if (!string.IsNullOrEmpty(where))
                {
                    query.Append(" WHERE ").Append(where);
                }

                // GROUP BY repeats the select-list column text exactly, as each grouped column
                // must appear there.
                query.Append(" GROUP BY ").Append(columns);
                switch (analyzeDefinition.OrderBy)
                {
                    case AnalyzeOrderBy.AlphanumericAscending:
                        query.Append(" ORDER BY ").Append(columns);
                        break;
                    case AnalyzeOrderBy.AlphanumericDescending:
                        query.Append(" ORDER BY ").Append(columns).Append(" DESC");
                        break;
                    case AnalyzeOrderBy.AggregateAscending:
                    case AnalyzeOrderBy.AggregateDescending:
                        // Ordering by an aggregate uses the named aggregation even if it is not
                        // among the selected ones. A null or unknown name adds no ORDER BY.
                        string orderBy = GetAnalyzeAggregation(analyzeDefinition.OrderByAggregation ?? string.Empty, count, function, sumOf, averageOf);
                        if (!string.IsNullOrEmpty(orderBy))
                        {
                            query.Append(" ORDER BY ").Append(orderBy).Append(analyzeDefinition.OrderBy == AnalyzeOrderBy.AggregateDescending ? " DESC" : string.Empty);
                        }

                        break;
                }

                queryString = query.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Maps each aggregation's display name to SQL. "Count" and "Count of Attribute values"
        /// both give the same row count; the other cases wrap the function expression, or its cast
        /// form for Sum and Average.
        /// </summary>
        private static string GetAnalyzeAggregation(string aggregation, string count, string function, string sumOf, string averageOf)
        {
            switch (aggregation)
            {
                case "Count":
                case "Count of Attribute values":
                    return count;
                case "Count Distinct":
                    return "COUNT(DISTINCT " + function + ")";
                case "Sum":
                    return "SUM(" + sumOf + ")";
                case "Minimum":
                    return "MIN(" + function + ")";
                case "Maximum":
                    return "MAX(" + function + ")";
                case "Average":
                    return "AVG(" + averageOf + ")";
                default:
                    return string.Empty;
            }
        }

        /// <summary>The attribute's SQL, read through the join from the resolution table to its table.</summary>
        private string GetAnalyzeAttributeSyntax(IAttribute attribute, ResolutionLevel resolutionLevel, string alias, ref ActiveJoins activeJoins, List<string> preQueries, List<string> tidyUpQueries, SelectionRule? filter)
        {
            string attributeAlias = alias;
            // An attribute on the resolution table reads through the base alias. For any other
            // table, AddActiveJoins returns the joined table's alias, and if no join is found the
            // base alias is kept.
            if (attribute.DatabaseTable != null && attribute.DatabaseTable.TableName != resolutionLevel.DefaultTable.TableName)
            {
                ITableJoin join = attribute.GetJoin(resolutionLevel, _JoinList);
                if (join != null)
                {
                    attributeAlias = AddActiveJoins(ref activeJoins, join, resolutionLevel.DefaultTable, alias, attribute.DatabaseTable, true);
                }
            }

            return attribute.DatabaseName(attributeAlias, this, preQueries, tidyUpQueries, filter);
        }

        #endregion
    }
}
