/*
 * Builds SQL text for three jobs: a DISTINCT sample of one attribute's values, a row count for a
 * rule, and an aggregate function expression evaluated over a rule's joined tables. It also checks
 * whether a multi-step join path lets a criterion run as an EXISTS subquery. Each query method
 * takes a fresh alias from GetNextAlias, optimises the criterion, and gathers the needed joins in
 * an ActiveJoins object. It then renders a WHERE clause with GetWhereQuery and a FROM clause with
 * GetFullJoinQuery, and assembles the SELECT text. When the dialect lacks subqueries and the joins
 * use temp tables, the count and function paths rebuild FROM and WHERE through
 * GetNonSubQueryWrapperSyntax under a new alias. The query methods log failures and rethrow; the
 * join test logs and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;

namespace PelneRex.Resonance.QueryGenerator
{
    public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
    {
        /// <summary>
        /// Gets a query to return a sample list of attribute values, with optional filtering.
        /// </summary>
        /// <param name="resolutionTable"></param>
        /// <param name="queryStrings"></param>
        /// <param name="attribute"></param>
        /// <param name="filter"></param>
        /// <param name="limitValues"></param>
        public override void GetQueryStrings_DistinctValues(List<string> queryStrings, DatabaseTable resolutionTable, IAttribute attribute, SelectionRule? filter, long? limitValues)
        {
            // Any exception is logged as "Business Error" and rethrown unchanged, so callers still
            // see the original failure.
            try
            {
                // Receives the select column list written by GetDataSamplerQueries_AddAttribute,
                // which takes it by ref and may replace it.
                StringBuilder stringBuilder = new StringBuilder(128);
                string alias1 = GetNextAlias();
                // The join set is rooted at the attribute's own table under alias1; joins needed
                // by the filter are added to this same object later, so the single FROM clause
                // covers both.
                ActiveJoins activeJoins = new ActiveJoins(attribute.DatabaseTable, alias1);
                List<DataSamplerAttribute> dataSamplerAttributes = new List<DataSamplerAttribute>();
                // Collects names of temporary tables created while the attribute is added; each
                // one is emitted after the main query as a "*tidyup*" entry.
                List<string> tempTables = new List<string>();

                // Gathers extra join filter text for MULTIPLE columns; it is later prefixed with
                // the base join text rather than built into it.
                StringBuilder joinStringBuilder = new StringBuilder(128);
                ResolutionLevel resolutionLevel = new ResolutionLevel(resolutionTable);
                // Wraps the optional filter in an unnamed rule at the resolution level of
                // resolutionTable, so the attribute helper sees the same filtering context as the
                // WHERE clause.
                var fullyConstructedRule = new SelectionRule("", resolutionLevel);
                if (filter != null) { fullyConstructedRule.Add(filter); }

                // This call may itself append queries to queryStrings, and it fills stringBuilder,
                // joinStringBuilder, tempTables and dataSamplerAttributes as side effects.
                GetDataSamplerQueries_AddAttribute(ref activeJoins, ref stringBuilder, attribute, alias1, resolutionLevel, joinStringBuilder, false, queryStrings, tempTables, fullyConstructedRule, dataSamplerAttributes, true, false); // Pass in true for overrideMultiple -- keep behaviour for evidence of MULTIPLE when appropriate

                string filterString = string.Empty;
                if (filter != null)
                {
                    // Table names are compared with case-sensitive string inequality. When the
                    // filter targets another table, the join from the attribute's table is looked
                    // up and added to activeJoins, and the alias it returns is the one the
                    // filter's columns are rendered under.
                    if (filter.DatabaseTable.TableName != attribute.DatabaseTable.TableName)
                    {
                        ITableJoin join = (_JoinList).GetJoin(attribute.DatabaseID, attribute.DatabaseTable.TableName, filter.DatabaseTable.TableName);
                        string filterTableAlias = AddActiveJoins(ref activeJoins, join, attribute.DatabaseTable, alias1, filter.DatabaseTable, false);
                        // The join set returned here is only used to render the filter's WHERE
                        // text; the FROM clause still comes from activeJoins.
                        ActiveJoins filterJoins = GetSamplerFilterJoins(filter, filterTableAlias, activeJoins, attribute.DatabaseTable, alias1);
                        filterString = GetWhereQuery(Optimise(new CriterionAssociation(filter)), filterTableAlias, filterJoins, false);
                    }
                    else
                    {
                        // Same rendering as above, but the filter's columns live on the
                        // attribute's table, so alias1 is used directly and no join is added.
                        ActiveJoins filterJoins = GetSamplerFilterJoins(filter, alias1, activeJoins, attribute.DatabaseTable, alias1);
                        filterString = GetWhereQuery(Optimise(new CriterionAssociation(filter)), alias1, filterJoins, false);
                    }

                    // A non-empty filter is parenthesised so it stays one unit when combined with
                    // other conditions.
                    if (filterString.Length > 0)
                    {
                        filterString = "(" + filterString + ")";
                    }
                }

                // Built only after the filter joins were added above, so the FROM text includes
                // them.
                string fullJoinQuery = activeJoins.GetFullJoinQuery(this, resolutionTable, alias1);

                // Insert any join filters for MULTIPLE columns into the full join query string if necessary.
                if (joinStringBuilder.Length > 0)
                {
                    // Insert at position 0 puts the base join text first, with the MULTIPLE join
                    // filters following it.
                    joinStringBuilder.Insert(0, fullJoinQuery);
                    fullJoinQuery = joinStringBuilder.ToString();
                }

                var selectBuilder = new StringBuilder(512);
                string retString = string.Empty;

                selectBuilder.Append("SELECT ");
                var columns = stringBuilder.ToString();
                selectBuilder.Append(columns);
                selectBuilder.Append(" FROM ");
                selectBuilder.Append(fullJoinQuery);

                // WHERE is only emitted for a non-blank filter; appending an empty filterString
                // afterwards adds nothing.
                if (!string.IsNullOrWhiteSpace(filterString))
                {
                    selectBuilder.Append(" WHERE ");
                }
                selectBuilder.Append(filterString);
                retString = selectBuilder.ToString();

                if (limitValues.HasValue)
                {
                    // The row limit is applied before DISTINCT is added, and
                    // GetQueryString_TakeTop may rewrite the start of the query.
                    retString = GetQueryString_TakeTop(retString, limitValues.Value);
                }

                // We want there to be an implicit DISTINCT in the data sampler, since it is
                // confusing to repeat the same value multiple times.
                if (retString.StartsWith("SELECT "))
                {
                    // "SELECT" is six characters, so inserting at index 6 turns "SELECT a.X FROM
                    // ..." into "SELECT DISTINCT a.X FROM ...".
                    retString = retString.Insert(6, " DISTINCT");
                }

                // The sampling query is added before any tidy-up entries, so in the list it comes
                // before the markers for the temp tables it may depend on.
                queryStrings.Add(retString);
                if (tempTables.Count > 0)
                {
                    foreach (string item in tempTables)
                    {
                        queryStrings.Add(string.Format("*tidyup*{0}", item));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns one count statement. It counts distinct resolution keys when requested for a
        /// SelectionRule; otherwise it uses the dialect's standard count.
        /// </summary>
        public override string GetCountQueryString(IDatabaseRule rule, bool useDistinct, bool applyNoLock)
        {
            try
            {
                // originalCriteria keeps the unoptimised value, because the SelectionRule checks
                // and ResolutionLevel reads below need the caller's rule, not the optimised
                // criterion.
                ICriteria criteria = ConvertToCriteriaRule(rule);
                ICriteria originalCriteria = criteria;

                string mainTableAlias = GetNextAlias();
                var optimisedRule = Optimise(new CriterionAssociation(criteria));
                // To avoid confusing further code, we will not continue with the Optimised rule, except within this function here.
                criteria = (ICriteria)optimisedRule.Criterion;
                // Joins are derived from the optimised criterion, so every table the WHERE text
                // references has an alias in joins.
                ActiveJoins joins = GetJoinsForCriteria(criteria, mainTableAlias, true);
                string whereQuery = GetWhereQuery(optimisedRule, mainTableAlias, joins, false);

                // The FROM clause is rooted at the optimised criterion's table under
                // mainTableAlias.
                var fullJoinQuery = joins.GetFullJoinQuery(this, criteria.DatabaseTable, mainTableAlias, true);

                string distinctColumnName = string.Empty;
                // A distinct column is only chosen for a SelectionRule, and a missing resolution
                // key throws. For any other criterion, useDistinct falls through to the standard
                // count below.
                if (useDistinct)
                {
                    if (originalCriteria is SelectionRule)
                    {
                        SelectionRule rule1 = (SelectionRule)originalCriteria;
                        if (rule1.ResolutionLevel.ResolutionKey == null)
                        {
                            throw QueryComponentException.ResolutionKeyFieldForResolutionLevel(rule1.ResolutionLevel.Name);
                        }

                        // With alias "t1" and a key whose short name is "KEY_ID", this yields
                        // "t1.KEY_ID".
                        distinctColumnName =
                            string.Format("{0}.{1}",
                                mainTableAlias,
                                rule1.ResolutionLevel.ResolutionKey.ShortDBName(this));
                    }
                }

                // Without subquery support, temp-table joins are rewritten through
                // GetNonSubQueryWrapperSyntax instead of being nested.
                if (!AreSubQueriesSupported && joins.HasTempTableJoins)
                {
                    // compile non-subquery based version
                    var subqueryAlias = GetNextAlias();
                    string subqueryColumn = string.Empty;

                    // The wrapper column is the table's primary key if set. Otherwise it is the
                    // rule's resolution key column, and a criterion that is not a SelectionRule
                    // throws.
                    if (!string.IsNullOrWhiteSpace(criteria.DatabaseTable.PrimaryKey))
                    {
                        subqueryColumn = GetDatabaseObjectIndentifier(criteria.DatabaseTable.PrimaryKey);
                    }
                    else
                    {
                        if (originalCriteria is SelectionRule)
                        {
                            SelectionRule rule1 = (SelectionRule)originalCriteria;
                            if (rule1.ResolutionLevel.ResolutionKey == null)
                            {
                                throw QueryComponentException.ResolutionKeyFieldForResolutionLevel(rule1.ResolutionLevel.Name);
                            }

                            subqueryColumn =
                                GetDatabaseObjectIndentifier(rule1.ResolutionLevel.ResolutionKey.ColumnName);
                        }
                        else
                        {
                            throw QueryComponentException.NoPrimaryKeyIsDefinedForTable(criteria.DatabaseTable.TableName);
                        }
                    }

                    // Takes the current join and WHERE text and returns replacement join text and
                    // a replacement whereQuery through the out parameters.
                    GetNonSubQueryWrapperSyntax(
                        fullJoinQuery,
                        subqueryAlias,
                        mainTableAlias,
                        subqueryColumn,
                        whereQuery,
                        out string newFullJoinQuery,
                        out whereQuery);

                    // The FROM clause restarts from the criterion's table under subqueryAlias,
                    // with any wrapper join text appended. mainTableAlias is switched so the
                    // standard count below refers to an alias that exists.
                    fullJoinQuery = string.Format("{0} {1}", criteria.DatabaseTable.FullDBName(this), subqueryAlias);
                    mainTableAlias = subqueryAlias;
                    if (!string.IsNullOrEmpty(newFullJoinQuery))
                    {
                        fullJoinQuery += " " + newFullJoinQuery;
                    }

                    // The distinct column is rebuilt against subqueryAlias, because the earlier
                    // alias no longer appears in the FROM clause.
                    if (useDistinct)
                    {
                        if (originalCriteria is SelectionRule)
                        {
                            SelectionRule rule1 = (SelectionRule)originalCriteria;
                            if (rule1.ResolutionLevel.ResolutionKey == null)
                            {
                                throw QueryComponentException.ResolutionKeyFieldForResolutionLevel(rule1.ResolutionLevel.Name);
                            }

                            distinctColumnName =
                                string.Format("{0}.{1}",
                                    subqueryAlias,
                                    rule1.ResolutionLevel.ResolutionKey.ShortDBName(this));
                        }
                    }
                }

                //Pulling on all the above strings to build a count query
                if (!string.IsNullOrEmpty(whereQuery))
                {
                    // When there is no condition, the statement simply ends with a trailing space.
                    whereQuery = $" WHERE {whereQuery}";
                }

                if (useDistinct && originalCriteria is SelectionRule)
                {
                    // Produces, for example, "SELECT {StandardCountSyntax}(DISTINCT t1.KEY_ID)
                    // FROM ...".
                    return $"SELECT {StandardCountSyntax}(DISTINCT {distinctColumnName}) FROM {fullJoinQuery} {whereQuery}";
                }
                else
                {
                    // Counts over the main table's key column when it has one, qualified by the
                    // current main alias.
                    string checkCountString = GetStandardCountFunction(criteria.DatabaseTable, mainTableAlias);
                    return $"SELECT {checkCountString} FROM {fullJoinQuery} {whereQuery}";
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns a wildcard count when UseWildcardCount is set, when the table is null, or when
        /// no primary key name can be found. Otherwise it counts over the key column, taking
        /// PrimaryKey before PrimaryKeyColumn's ColumnName. For key "ID" and alias "t2" it gives
        /// "{StandardCountSyntax}(t2.&lt;quoted ID&gt;)".
        /// </summary>
        public override string GetStandardCountFunction(DatabaseTable? databaseTable, string? alias)
        {
            string count = $"{StandardCountSyntax}(*)";
            if (UseWildcardCount) return count;

            var primaryKey = string.Empty;
            if (!string.IsNullOrEmpty(databaseTable?.PrimaryKey))
            {
                primaryKey = databaseTable.PrimaryKey!;
            }
            else if (databaseTable?.PrimaryKeyColumn != null)
            {
                primaryKey = databaseTable.PrimaryKeyColumn?.ColumnName!;
            }

            if (!string.IsNullOrWhiteSpace(primaryKey))
            {
                // With no alias the key identifier is used unqualified.
                primaryKey = string.IsNullOrWhiteSpace(alias) ?
                        GetDatabaseObjectIndentifier(primaryKey) :
                        $"{alias}.{GetDatabaseObjectIndentifier(primaryKey)}";
                count = $"{StandardCountSyntax}({primaryKey})";
            }

            return count;
        }

        /// <summary>
        /// Builds "SELECT {functionString} FROM ... WHERE ...". A table named inside the function's
        /// parentheses is rewritten to the alias that table has in the join set.
        /// </summary>
        public override string? GetFunctionQueryString(ICriteria criteria, string functionString, bool applyNoLock)
        {
            try
            {
                // Holds the caller's unoptimised criteria for the SelectionRule check in the
                // no-subquery branch, because criteria is replaced below.
                ICriteria criterionToCast = criteria;

                //The outer Criteria must have a column reference in the function
                //COUNT(column) – Counts the occurences, ignores null values.
                //COUNT(*) – Count the occurences including nulls.
                //AVG(column) – Calculates the average.
                //SUM(column) – Calculate the total.

                //MIN(column) – Finds the minimum value.
                //MAX(column) – Find the maximum value.

                //DISTINCT column – remove duplicates.

                string mainTableAlias = GetNextAlias();

                //We need to build up the joins
                var optimisedRule = Optimise(new CriterionAssociation(criteria));
                // To avoid confusing further code, we will not continue with the Optimised rule, except within this function here.
                criteria = (ICriteria)optimisedRule.Criterion;

                // Joins are collected before the function text is rewritten, because the rewrite
                // may look up existing aliases or add one more join.
                ActiveJoins joins = GetJoinsForCriteria(criteria, mainTableAlias, true);

                // With no '(' IndexOf returns -1, so the start is 0 and the block is skipped.
                // Parsing also requires at least two characters before the next ')'.
                int aliasStringStart = functionString.IndexOf('(') + 1;
                if (aliasStringStart >= 1)
                {
                    int aliasStringEnd = functionString.IndexOf(')', aliasStringStart);
                    if (aliasStringEnd > aliasStringStart + 1)
                    {
                        // Extrapolate table name
                        string[] fullSection = functionString.Substring(aliasStringStart, aliasStringEnd - aliasStringStart).Replace("DISTINCT ", string.Empty).Replace("*", string.Empty).Trim().Split('.');
                        // Only a reference with exactly one dot is rewritten; other forms are left
                        // as written.
                        if (fullSection.Length == 2)
                        {
                            string tableName = GetTableNameFromFullyQualifiedName(fullSection[0]);

                            if (joins.TopTable != null && !string.IsNullOrWhiteSpace(tableName))
                            {
                                // The match ignores case. string.Replace swaps every occurrence of
                                // the quoted table identifier, not just the one inside the
                                // parentheses.
                                if (joins.TopTable.TableName.Equals(tableName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    functionString = functionString.Replace(GetDatabaseObjectIndentifier(tableName), joins.TopTableAlias);
                                }
                                else if (joins.ExistsByTable(tableName))
                                {
                                    // The table is already joined, so its existing alias is
                                    // reused.
                                    functionString = functionString.Replace(GetDatabaseObjectIndentifier(tableName), joins.GetActiveJoinByTable(tableName).Alias);
                                }
                                else if (JoinList.JoinExists(joins.TopTable.TableName, tableName))
                                {
                                    // A direct join from the top table exists, so it is added to
                                    // joins. The far side is whichever join table is not the top
                                    // table, compared case-insensitively.
                                    ITableJoin join = JoinList.GetJoin(joins.TopTable.DatabaseID, joins.TopTable.TableName, tableName);
                                    DatabaseTable secondTable = null!;
                                    if (join.Table1.TableName.Equals(joins.TopTable.TableName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        secondTable = join.Table2;
                                    }
                                    else
                                    {
                                        secondTable = join.Table1;
                                    }
                                    string secondTableAlias = AddActiveJoins(ref joins, join, joins.TopTable, joins.TopTableAlias, secondTable, false);
                                    functionString = functionString.Replace(GetDatabaseObjectIndentifier(tableName), secondTableAlias);
                                }
                                else
                                {
                                    //Remove it, getting dodgy
                                    functionString = functionString.Replace(GetDatabaseObjectIndentifier(tableName), string.Empty);
                                }
                            }
                        }
                    }
                }

                // WHERE text is rendered after the function's joins were added; the last argument
                // is true here, whereas the count path passes false.
                string whereQuery = GetWhereQuery(optimisedRule, mainTableAlias, joins, true);

                //The join string is the base for all following queries.
                var fullJoinQuery = joins.GetFullJoinQuery(this, criteria.DatabaseTable, mainTableAlias, true);
                // Same no-subquery fallback as the count query, with the subquery column chosen
                // the same way.
                if (!AreSubQueriesSupported && joins.HasTempTableJoins)
                {
                    // compile non-subquery based version
                    var subqueryAlias = GetNextAlias();
                    string subqueryColumn = string.Empty;

                    if (!string.IsNullOrWhiteSpace(criteria.DatabaseTable.PrimaryKey))
                    {
                        subqueryColumn = GetDatabaseObjectIndentifier(criteria.DatabaseTable.PrimaryKey);
                    }
                    else
                    {
                        // Uses the unoptimised criteria, since the optimised one may not be a
                        // SelectionRule.
                        if (criterionToCast is SelectionRule)
                        {
                            SelectionRule rule1 = (SelectionRule)criterionToCast;
                            if (rule1.ResolutionLevel.ResolutionKey == null)
                            {
                                throw QueryComponentException.ResolutionKeyFieldForResolutionLevel(rule1.ResolutionLevel.Name);
                            }

                            subqueryColumn =
                                GetDatabaseObjectIndentifier(rule1.ResolutionLevel.ResolutionKey.ColumnName);
                        }
                        else
                        {
                            throw QueryComponentException.NoPrimaryKeyIsDefinedForTable(criteria.DatabaseTable.TableName);
                        }
                    }

                    GetNonSubQueryWrapperSyntax(
                        fullJoinQuery,
                        subqueryAlias,
                        mainTableAlias,
                        subqueryColumn,
                        whereQuery,
                        out string newFullJoinQuery,
                        out whereQuery);

                    fullJoinQuery = criteria.DatabaseTable.FullDBName(this) + " " + subqueryAlias;
                    // Every "mainAlias." in the function text is redirected to the new alias; for
                    // example "t1.COL" becomes "t3.COL".
                    functionString = functionString.Replace(mainTableAlias + ".", subqueryAlias + ".");
                    if (!string.IsNullOrEmpty(newFullJoinQuery))
                    {
                        fullJoinQuery += " " + newFullJoinQuery;
                    }
                }

                if (!string.IsNullOrEmpty(whereQuery))
                {
                    whereQuery = " WHERE " + whereQuery;
                }

                // functionString is used verbatim as the select list.
                return $"SELECT {functionString} FROM {fullJoinQuery} {whereQuery}";
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Tests a given set of joins to verify that the query can be run as an EXISTS
        /// subquery. In particular, the number of joins required to reach the CriterionAssociation
        /// from the parent criteria must be identical. This condition does not always
        /// hold.
        ///
        /// For example:
        /// 
        /// 
        /// TABLE1 -> TABLE2 -> TABLE3 -> TABLE4
        ///					 -> TABLE5
        ///	PERSON -> CAT3 -> CAT2 -> CAT1
        ///				   -> BANK -> BANKTYPE
        ///				   -> SUBBANK -> SUBBANKTYPE -> BANKTYPE
        /// 
        /// TABL1 = SomeTable(SomeSubTable = 1)
        ///		
        /// PARENTCRITERIA = TABLE1
        /// CRITERIONASSOCIATION = TABLE3
        /// 
        /// </summary>
        /// <param name="parentCriteria"></param>
        /// <param name="critAssociation"></param>
        /// <returns></returns>
        private bool TranslateCriterion_TestJoinsForExists(ICriteria parentCriteria, CriterionAssociation critAssociation)
        {
            // Any exception is logged and treated as "not usable as EXISTS" by returning false.
            try
            {
                // The join is resolved from the association via _JoinList. A join that is not a
                // TableJoinMultiple is accepted at once.
                ITableJoin joins = critAssociation.GetJoin(_JoinList);
                List<TableJoinSimple> joinToSearchThrough;

                if (!(joins is TableJoinMultiple))
                {
                    return true;
                }

                TableJoinMultiple joinsAsMultiple = (TableJoinMultiple)joins;
                TableJoinSimple startJoin = null!;

                // Steps are ordered from the parent table outward. The second call only supplies
                // the first step, and a null first step returns false.
                joinToSearchThrough = joinsAsMultiple.GetJoinsInOrder(parentCriteria.DatabaseTable);
                startJoin = joinsAsMultiple.GetJoinsInOrder(parentCriteria.DatabaseTable).FirstOrDefault();

                if (startJoin == null)
                {
                    return false;
                }

                // What remains are the steps after the first hop; these must match a separate path
                // from the first hop's far table to the criterion's table.
                joinToSearchThrough.Remove(startJoin);

                // With no steps left, the else branch returns false.
                if (joinToSearchThrough.Any())
                {
                    DatabaseTable secondTable = null!;
                    // ToLower on both names makes this a case-insensitive match that picks the
                    // table on the far side of the first step.
                    if (startJoin.Table1.TableName.ToLower() == parentCriteria.DatabaseTable.TableName.ToLower())
                    {
                        secondTable = startJoin.Table2;
                    }
                    else
                    {
                        secondTable = startJoin.Table1;
                    }

                    if (secondTable == null)
                    {
                        return false;
                    }

                    // The join list must hold its own path from that far table to the criterion's
                    // table, or the test fails.
                    if (!_JoinList.JoinExists(secondTable.TableName, critAssociation.Criterion.DatabaseTable.TableName))
                    {
                        // There is no further join, we don't support this
                        return false;
                    }
                    else
                    {
                        ITableJoin furtherJoin = _JoinList.GetJoin(secondTable.DatabaseID, secondTable.TableName, critAssociation.Criterion.DatabaseTable.TableName);
                        if (furtherJoin is TableJoinSimple)
                        {
                            // A single-step path matches only when one step remains and the join
                            // names are equal.
                            if (joinToSearchThrough.Count == 1)
                            {
                                return furtherJoin.Name == joinToSearchThrough.First().Name;
                            }
                            return false;
                        }
                        else if (furtherJoin is TableJoinMultiple)
                        {
                            var furtherJoins = (furtherJoin as TableJoinMultiple)!.GetJoinsInOrder(secondTable);
                            // A multi-step path must have the same number of steps, with equal
                            // names in the same order. For example, remaining [J2, J3] against
                            // [J2, J3] gives true, but against [J3, J2] gives false.
                            if (furtherJoins.Count == joinToSearchThrough.Count)
                            {
                                for (int i = 0; i < joinToSearchThrough.Count; i++)
                                {
                                    if (joinToSearchThrough[i].Name != furtherJoins[i].Name)
                                    {
                                        return false;
                                    }
                                }
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            // Unknown!
                            return false;
                        }
                    }
                }
                else
                {
                    // If it's the table they're asking direct, then there's no need for temporary tables.
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return false;
            }
        }



    }
}
