/*
 * Builds the SQL for data sampling and for filter WHERE clauses, including the conditions for
 * simple joins and a separate route for engines without subquery support. GetDataSampleQueries is
 * the entry point. It roots an ActiveJoins set at the resolution level's default table and may
 * first store the filtered keys in a temporary table. It then passes every attribute, plus any
 * extra identity, priority and ordering columns, through GetDataSamplerQueries_AddAttribute, and
 * turns each filter into a WHERE fragment before calling GetDataSampleQueries_BuildQueries. The
 * select-list builder, the extra FROM text, the statement list and the tidy-up list are shared
 * builders threaded through these calls, so the order in which attributes are added fixes both
 * column order and name suffixes. When AreSubQueriesSupported is false, filters that need
 * temporary tables go through GetNonSubQueryWrapperSyntax instead of nested selects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.QueryGenerator
{
    public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
    {
        #region Biset Specific Bits
        /// <summary>
        /// Produces the condition text for a simple join: one equality per key pair, then one per
        /// constant, joined with AND. For example, two key pairs with parent alias a1 and child
        /// alias a2 give "a1.X = a2.Y AND a1.P = a2.Q". An empty key-pair list with no constants
        /// yields an empty string. A missing join, key-pair list, parent table or key column raises
        /// a UserException naming both tables.
        /// </summary>
        protected override string AndSimpleJoinsString(TableJoinSimple simpleJoin, DatabaseTable parentTable, string parentAlias, DatabaseTable childTable, string childAlias)
        {
            try
            {
                StringBuilder sbTemp = new StringBuilder(128);
                // Placeholder names keep the error message buildable even when a table is null.
                string parentTableName = parentTable?.TableName ?? "<null>";
                string childTableName = childTable?.TableName ?? "<null>";
                if (simpleJoin?.JoinKeyPairs == null || parentTable == null)
                {
                    // The nested conditional reports the first missing piece, checked in the order
                    // join, key pairs, parent table, so the message gives a single cause.
                    string reason = simpleJoin == null ? "the join definition was null" : simpleJoin.JoinKeyPairs == null ? "the join had no key pairs defined" : "the parent table was null";
                    throw new UserException($"Cannot generate join SQL between '{parentTableName}' and '{childTableName}': {reason}. This typically means a resolution or deduplication key references a column that does not exist on one of the tables.");
                }
                foreach (JoinKeyPair keys in simpleJoin.JoinKeyPairs)
                {
                    // Each pair needs a first key with an owning table, because orientation below
                    // is decided from it, and a second key to compare against; childTable itself
                    // is not checked.
                    if (keys?.JoinKey1?.DatabaseTable == null || keys.JoinKey2 == null)
                    {
                        string reason = keys == null ? "a join key pair was null" : keys.JoinKey1 == null ? "the left side join key column was null" : keys.JoinKey1.DatabaseTable == null ? $"the left side join key column '{keys.JoinKey1.ColumnName}' has no owning table" : $"the right side join key column for '{keys.JoinKey1.ColumnName}' could not be resolved (null)";
                        throw new UserException($"Cannot generate join SQL between '{parentTableName}' and '{childTableName}': {reason}. This typically means a resolution or deduplication key references a column that does not exist on one of the tables.");
                    }
                    // The separator is added only once something is already in the builder, so the
                    // first condition has no leading AND.
                    if (sbTemp.Length > 0)
                    {
                        sbTemp.Append(" AND ");
                    }

                    // Work out which table is the parent and which is the child here?
                    if (keys.JoinKey1.DatabaseTable.TableName == parentTable.TableName)
                    {
                        // Only JoinKey1's table name is compared; JoinKey2 is always qualified
                        // with the opposite alias.
                        sbTemp.Append(string.Format("{0}.{1} = {2}.{3}", parentAlias, keys.JoinKey1.ShortDBName(this), childAlias, keys.JoinKey2.ShortDBName(this)));
                    }
                    else
                    {
                        sbTemp.Append(string.Format("{0}.{1} = {2}.{3}", childAlias, keys.JoinKey1.ShortDBName(this), parentAlias, keys.JoinKey2.ShortDBName(this)));
                    }
                }
                // Constant conditions follow the key-pair conditions, each pinning one column to a
                // constant rendered through DatabaseName with the same alias as the column.
                if (simpleJoin.Constants != null && simpleJoin.Constants.Count > 0)
                {
                    foreach (JoinKeyConstant constant in simpleJoin.Constants)
                    {
                        if (sbTemp.Length > 0)
                        {
                            sbTemp.Append(" AND ");
                        }
                        // As with key pairs, a column whose table name differs from the parent's
                        // is qualified with the child alias.
                        if (constant.Column.DatabaseTable.TableName == parentTable.TableName)
                        {
                            sbTemp.Append(string.Format("{0}.{1} = {2}", parentAlias, constant.Column.ShortDBName(this), constant.Constant.DatabaseName(parentAlias, this)));
                        }
                        else
                        {
                            sbTemp.Append(string.Format("{0}.{1} = {2}", childAlias, constant.Column.ShortDBName(this), constant.Constant.DatabaseName(childAlias, this)));
                        }
                    }
                }
                return sbTemp.ToString();
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown unchanged, so callers still see the original
                // exception type, including the UserException raised above.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion Biset Specific Bits

        #region Data Sampler Queries

        /// <summary>
        /// Returns the ordered statements for one sampler. Statements added while attributes are
        /// processed come first, then those from GetDataSampleQueries_BuildQueries, then every
        /// tidy-up statement with its marker prefix. Columns join in a fixed order: sampler
        /// attributes; the unique and resolution keys when deduplicating or when sampling is
        /// complex; the deduplication priority field; cap-order fields; and finally order-by
        /// fields. Each later group skips names already present.
        /// </summary>
        public override List<string> GetDataSampleQueries(IDataSampler sampler)
        {
            try
            {
                StringBuilder sampleQuery = new StringBuilder(256);
                // Start getting the queries together - setup the alias

                string alias = GetNextAlias();
                // A non-blank ResolutionAlias replaces the generated alias for the root table,
                // though the generated one has already been taken from the alias sequence.
                if (!string.IsNullOrWhiteSpace(sampler.ResolutionAlias))
                {
                    alias = sampler.ResolutionAlias;
                }

                // Every later join, whether for attributes or for filters, is added relative to
                // this root table and alias.
                ActiveJoins AJs = new ActiveJoins(sampler.Attributes.ResolutionLevel.DefaultTable, alias);
                // Overrides are copied only when present; the filter loop below reads them back
                // from AJs rather than from the sampler.
                if (sampler.JoinOverrides != null && sampler.JoinOverrides.Any())
                {
                    AJs.JoinOverrides = sampler.JoinOverrides;
                }

                // allFields records every column added, output or hidden, and drives the
                // duplicate-name checks; queries and tidyUpQueries collect the setup and cleanup
                // statements.
                List<DataSamplerAttribute> allFields = new List<DataSamplerAttribute>();
                List<string> queries = new List<string>();
                List<string> tidyUpQueries = new List<string>();

                // Work out what the temp table filter is.
                SelectionRule tempTableFilter = new SelectionRule("", sampler.Attributes.ResolutionLevel);
                // The filters are combined into one rule so that ContainsJoins can decide whether
                // a derived filter table is worthwhile; the same rule is passed to attributes that
                // build temporary tables.
                foreach (var filter in sampler.Filters)
                {
                    tempTableFilter.Add(ConvertToCriteriaRule(filter));
                }

                StringBuilder sbAdditionalFromClause = new StringBuilder(128);
                // The filter table is derived only when the combined filter reaches other tables
                // and the generator uses intermediate flag tables.
                if (tempTableFilter.ContainsJoins && IsUsingIntermediateFlagTables)
                {
                    // We always derive the filter table because it further improves filter 
                    // query performance.
                    int flagCount = sampler.Attributes.Where(attr => attr is AttributeFlag).Count();
                    // With zero or one flag attribute the filter is left as it is; with two or
                    // more it is computed once into a temporary table of keys.
                    if (flagCount > 1)
                    {
                        DatabaseColumn deriveColumn = null;
                        // The key column is the table's primary key, or failing that the
                        // resolution key; with neither, no derived table is made.
                        if (sampler.Attributes.ResolutionLevel.DefaultTable.PrimaryKeyColumn != null)
                            deriveColumn = sampler.Attributes.ResolutionLevel.DefaultTable.PrimaryKeyColumn;
                        else if (sampler.Attributes.ResolutionLevel.ResolutionKey != null)
                            deriveColumn = sampler.Attributes.ResolutionLevel.ResolutionKey;
                        if (deriveColumn != null)
                        {
                            string pkColName = deriveColumn.ShortDBName(this);
                            // The statement selects alias.key from the default table under the
                            // combined filter, e.g. "<table> a3 WHERE <condition>". CreateTableAs
                            // may return a different final name through its out argument, and that
                            // name is then used for the drop and the join.
                            string filterTempTable = GetDataSampleQueries_GenerateTempTableName("dsf");
                            string filterTableAlias = GetNextAlias();
                            string filterQuery2 = GetWhereQuery(tempTableFilter, filterTableAlias);
                            string filterDatasampling = string.Format("{0} {1}", sampler.Attributes.ResolutionLevel.DefaultTable.FullDBName(this), filterTableAlias);
                            if (!string.IsNullOrEmpty(filterQuery2))
                            {
                                filterDatasampling = string.Format("{0} WHERE {1}", filterDatasampling, filterQuery2);
                            }
                            GetQueryStrings_CreateTableAs(queries, string.Format("{0}.{1}", filterTableAlias, pkColName), filterDatasampling, WriteSchema, filterTempTable, new List<DatabaseColumn>() { deriveColumn }, null, out filterTempTable);
                            // The drop is queued as a tidy-up statement, so it runs after the
                            // sampler's main statements.
                            GetQueryStrings_DropTable(tidyUpQueries, WriteSchema, filterTempTable);
                            // From here on, the rule passed to attribute processing refers only to
                            // the derived table, through an empty criteria list, instead of
                            // carrying the original filter conditions.
                            tempTableFilter = new SelectionRule("", sampler.Attributes.ResolutionLevel);

                            // Setup the table join
                            DatabaseTable derivedDataTable = new DatabaseTable()
                            {
                                Schema = this.WriteSchema,
                                TableName = filterTempTable,
                                PrimaryKey = pkColName
                            };
                            // A sampler without a DatabaseID places the derived table in the main
                            // database.
                            if (sampler.DatabaseID == null)
                            {
                                derivedDataTable.DatabaseID = DatabaseAdapterFactory.MainDatabaseID;
                            }
                            else
                            {
                                derivedDataTable.DatabaseID = sampler.DatabaseID.Value;
                            }
                            // The key is registered as a String column on this in-memory table
                            // definition, whatever the type of the source key.
                            DatabaseColumn derivedColumnId = derivedDataTable.AddColumn(pkColName, ColumnDataType.String, 0);
                            CriteriaList fileterCriteria = new CriteriaList("", derivedDataTable);
                            tempTableFilter.Add(fileterCriteria);
                            // A temporary one-to-one join from the default table's key to the
                            // stored key lets the join machinery reach the derived table.
                            AddTemporaryJoin(sampler.Attributes.ResolutionLevel.DefaultTable, deriveColumn, derivedDataTable, derivedColumnId, JoinCardinality.OneToOne);
                        }
                    }
                }

                // Handle attribute processing
                foreach (IAttribute attr in sampler.Attributes)
                {
                    // Each attribute is added as an output field, with outer joining decided by
                    // the attribute collection; spaces are allowed in output names only for
                    // DataSamplerTable samplers that enable them.
                    this.GetDataSamplerQueries_AddAttribute(ref AJs, ref sampleQuery, attr, alias,
                        sampler.Attributes.ResolutionLevel, sbAdditionalFromClause,
                        sampler.Attributes.IsOuterJoinRequired(attr),
                        queries, tidyUpQueries, tempTableFilter,
                        allFields, true, sampler is DataSamplerTable dst && dst.AllowSpacesInColumnNames);

                    // Remove any temporary tables 
                    DatabaseTable attrTable = attr.PostExecutionDropTable;
                    // Attributes that name a post-execution table get its drop queued after their
                    // own setup statements.
                    if (attrTable != null)
                    {
                        this.GetQueryStrings_DropTable(tidyUpQueries, attrTable.Schema, attrTable.TableName);
                    }
                }

                // Check if the unique id needs to be added to the output fields, THIS IS REQUIRED IF DEDUPLICATING!!
                // Or its complex and a filter query is used to build up the data sampler.
                List<string> names_OutputFields = new List<string>();
                // Deduplication or complex sampling needs identifier columns selected, so they are
                // added here when missing.
                if (sampler.DeduplicationRule != eDeduplicationRule.NoDeduplication || sampler.GetSamplingComplexity() == SamplingComplexity.Complex)
                {
                    // An override unique ID is wrapped as a column attribute and added only if the
                    // sampler lacks it; without an override, UniqueIDName is only recorded as a
                    // name.
                    if (sampler.OverrideUniqueID != null)
                    {
                        AttributeColumn attColOverride = new AttributeColumn(sampler.OverrideUniqueID.ColumnName, sampler.OverrideUniqueID);
                        if (!sampler.Attributes.ContainsAtrribute(attColOverride, this, false))
                        {
                            this.GetDataSamplerQueries_AddAttribute(ref AJs, ref sampleQuery, attColOverride, alias,
                                sampler.Attributes.ResolutionLevel, sbAdditionalFromClause,
                                false, queries, tidyUpQueries, tempTableFilter,
                                allFields, true);
                            // names_OutputFields lists columns added beyond the sampler's own
                            // attributes; later duplicate checks consult it and it is passed to
                            // BuildQueries.
                            names_OutputFields.Add(attColOverride.DatabaseColumnName);
                        }
                    }
                    else
                    {
                        if (!names_OutputFields.Contains(sampler.UniqueIDName))
                        {
                            names_OutputFields.Add(sampler.UniqueIDName);
                        }
                    }

                    // The resolution key is added after any unique ID, unless the sampler already
                    // contains it.
                    AttributeColumn attCol = new AttributeColumn(sampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName, sampler.Attributes.ResolutionLevel.ResolutionKey);
                    if (!sampler.Attributes.ContainsAtrribute(attCol, this, false))
                    {
                        this.GetDataSamplerQueries_AddAttribute(ref AJs, ref sampleQuery, attCol, alias,
                                sampler.Attributes.ResolutionLevel, sbAdditionalFromClause,
                                false, queries, tidyUpQueries, tempTableFilter,
                                allFields, true);
                        names_OutputFields.Add(attCol.DatabaseColumnName);
                    }
                }

                // Priority-based deduplication needs the priority column selected; it is added
                // only if neither allFields nor the recorded names already hold its column name.
                if (sampler.DeduplicationRule == eDeduplicationRule.AscendingPriorityField || sampler.DeduplicationRule == eDeduplicationRule.DescendingPriorityField)
                {
                    if (!allFields.Where(fn => fn.FieldName != null && fn.FieldName.Equals(sampler.DeduplicationPriorityAttribute.DatabaseColumnName)).Any() && !names_OutputFields.Contains(sampler.DeduplicationPriorityAttribute.DatabaseColumnName))
                    {
                        IAttribute attr = sampler.DeduplicationPriorityAttribute;
                        this.GetDataSamplerQueries_AddAttribute(ref AJs, ref sampleQuery, attr, alias,
                                sampler.Attributes.ResolutionLevel, sbAdditionalFromClause,
                                false, queries, tidyUpQueries, tempTableFilter,
                                allFields, true);
                        names_OutputFields.Add(attr.DatabaseColumnName);
                    }
                }
                // For CapOnAttributeOrder sampling, each ordering attribute is added the same way,
                // so its values are present in the query.
                if (sampler.SamplingRule == eSamplingRule.CapOnAttributeOrder && sampler.SamplingOrderAttributes != null)
                {
                    foreach (OrderByAttribute attribute in sampler.SamplingOrderAttributes)
                    {
                        if (!allFields.Where(fn => fn.FieldName != null && fn.FieldName.Equals(attribute.Attribute.DatabaseColumnName)).Any() && !names_OutputFields.Contains(attribute.Attribute.DatabaseColumnName))
                        {
                            IAttribute attr = attribute.Attribute;
                            this.GetDataSamplerQueries_AddAttribute(ref AJs, ref sampleQuery, attr, alias,
                                    sampler.Attributes.ResolutionLevel, sbAdditionalFromClause,
                                    false, queries, tidyUpQueries, tempTableFilter,
                                    allFields, true);
                            names_OutputFields.Add(attribute.Attribute.DatabaseColumnName);
                        }
                    }
                }
                if (sampler.OrderByAttributes != null && sampler.OrderByAttributes.Count > 0)
                {
                    // Do they need to be output/selected as well? If the local system is processing join logic, they should be or DISTINCT queries might not work.
                    // But, is this just a select subquery? If so then no need to output
                    bool shouldBeOutput = true;
                    // Only a DataSamplerSelect with no temp-table requirement adds these columns
                    // as hidden fields; every other sampler selects them.
                    if (sampler is DataSamplerSelect && !GetDataSampleQueries_TempTableRequired(sampler))
                    {
                        shouldBeOutput = false;
                    }
                    foreach (OrderByAttribute attribute in sampler.OrderByAttributes)
                    {
                        if (!allFields.Where(fn => fn.FieldName != null && fn.FieldName.Equals(attribute.Attribute.DatabaseColumnName)).Any() && !names_OutputFields.Contains(attribute.Attribute.DatabaseColumnName))
                        {
                            this.GetDataSamplerQueries_AddAttribute(ref AJs, ref sampleQuery, attribute.Attribute, alias,
                                sampler.Attributes.ResolutionLevel, sbAdditionalFromClause,
                                false, queries, tidyUpQueries, tempTableFilter,
                                allFields, shouldBeOutput);
                            // If the output should be enabled, and should be dropped, then the column is not in the output fields.
                            if (sampler is DataSamplerTable dataSamplerTable && dataSamplerTable.DropOrderByColumns)
                            {
                                // The name is recorded only for a DataSamplerTable with
                                // DropOrderByColumns set; otherwise it stays out of the list
                                // passed to BuildQueries.
                                names_OutputFields.Add(attribute.Attribute.DatabaseColumnName);
                            }
                        }
                    }
                }

                // Handle Filtering
                StringBuilder sbFilter = new StringBuilder(128);
                if (!string.IsNullOrWhiteSpace(sampler.InitialWhereClause))
                {
                    // Apply the initial filter to the sample query
                    sbFilter.Append(sampler.InitialWhereClause);
                }

                // Engines without subqueries may return extra FROM text for a filter; the pieces
                // are collected here, separated by spaces, and appended after the main join
                // string.
                string additionalClosingFromClause = string.Empty;

                // foreach filter, we must make sure we have all the tables required in the same SQL statement
                foreach (IDatabaseRule filter in sampler.Filters)
                {
                    ICriteria newFilter = ConvertToCriteriaRule(filter);
                    string result = string.Empty;

                    // TABLE should ALWAYS override yukon settings
                    if (newFilter.DatabaseTable.TableName != sampler.Attributes.ResolutionLevel.DefaultTable.TableName)
                    {
                        // A filter on another table has to be joined to the default table. A named
                        // override whose Name matches the filter table is preferred, and the join
                        // list lookup by database and table names is the fallback.
                        ITableJoin specificJoin = null;
                        // Check the override list
                        if (AJs.JoinOverrides != null)
                        {
                            // The first override with a matching name and a non-null Join is
                            // chosen.
                            var firstOrDefault = AJs.JoinOverrides.Where(jO => jO.Name != null && jO.Name.Equals(newFilter.DatabaseTable.TableName) && jO.Join != null).FirstOrDefault();
                            if (firstOrDefault != null)
                            {
                                specificJoin = firstOrDefault.Join;
                            }
                        }
                        if (specificJoin == null)
                        {
                            specificJoin = _JoinList.GetJoin(sampler.DatabaseID, sampler.Attributes.ResolutionLevel.DefaultTable.TableName, newFilter.DatabaseTable.TableName);
                        }
                        // Right, we DONT need to add the columns as theyll be selected as we want
                        string firstTwoTableAlias = AddActiveJoins(ref AJs, specificJoin, sampler.Attributes.ResolutionLevel.DefaultTable, alias, newFilter.DatabaseTable, false);

                        // Without subquery support the filter goes through
                        // GetDataSamplerFilterQueryForNoSubQueries, which may also return extra
                        // FROM text; with support it becomes a WHERE fragment over its own filter
                        // join set.
                        if (!AreSubQueriesSupported)
                        {
                            // The alias that AddActiveJoins returned for the filter's table
                            // qualifies the filter's columns.
                            result = GetDataSamplerFilterQueryForNoSubQueries(newFilter, firstTwoTableAlias, AJs, sampler, alias, out string closingFrom);
                            if (!string.IsNullOrEmpty(closingFrom))
                            {
                                additionalClosingFromClause = string.IsNullOrEmpty(additionalClosingFromClause) ? closingFrom : additionalClosingFromClause + " " + closingFrom;
                            }
                        }
                        else
                        {
                            // Now we need to create a new Active joins list specifically made for the filters                            
                            ActiveJoins filterActiveJoins = GetSamplerFilterJoins(newFilter, firstTwoTableAlias, AJs, sampler.Attributes.ResolutionLevel.DefaultTable, alias);
                            result = GetWhereQuery(Optimise(new CriterionAssociation(newFilter)), firstTwoTableAlias, filterActiveJoins, false);
                        }
                    }
                    else
                    {
                        // A filter on the default table itself uses the root alias directly.
                        if (!AreSubQueriesSupported)
                        {
                            result = GetDataSamplerFilterQueryForNoSubQueries(newFilter, alias, AJs, sampler, alias, out string closingFrom);
                            if (!string.IsNullOrEmpty(closingFrom))
                            {
                                additionalClosingFromClause = string.IsNullOrEmpty(additionalClosingFromClause) ? closingFrom : additionalClosingFromClause + " " + closingFrom;
                            }
                        }
                        else
                        {
                            // Now we need to create a new Active joins list specifically made for the filters                            
                            ActiveJoins filterActiveJoins = GetSamplerFilterJoins(newFilter, alias, AJs, sampler.Attributes.ResolutionLevel.DefaultTable, alias);
                            result = GetWhereQuery(Optimise(new CriterionAssociation(newFilter)), alias, filterActiveJoins, false);
                        }
                    }

                    // Empty fragments are skipped, so a filter that yields no SQL adds no stray
                    // AND.
                    if (result.Length > 0)
                    {
                        if (sbFilter.Length > 0)
                        {
                            sbFilter.Append(" AND ");
                        }
                        // Each fragment is bracketed by default, so an OR inside one filter cannot
                        // bind across the AND, e.g. "(a OR b) AND (c)".
                        if (DataSampleQueries_WrapWhereInBrackets)
                        {
                            sbFilter.Append("(" + result + ")");
                        }
                        else
                        {
                            sbFilter.Append(result);
                        }
                    }
                }

                // The join string is built only after all attributes and filters have registered
                // their joins, since both add tables to AJs.
                string fullJoinString = AJs.GetFullJoinQuery(this, sampler.Attributes.ResolutionLevel.DefaultTable, alias, sampler.ApplyNoLock);
                if (sbAdditionalFromClause.Length > 0)
                {
                    // Attribute-supplied FROM text goes after the join string, and the no-subquery
                    // FROM text goes after that.
                    sbAdditionalFromClause.Insert(0, fullJoinString);
                    fullJoinString = sbAdditionalFromClause.ToString();
                }

                if (!string.IsNullOrEmpty(additionalClosingFromClause))
                {
                    fullJoinString = fullJoinString + " " + additionalClosingFromClause;
                }

                GetDataSampleQueries_BuildQueries(queries, names_OutputFields, sampler, sampleQuery, fullJoinString, sbFilter, allFields);

                // Tidy up
                if (tidyUpQueries.Count > 0)
                {
                    foreach (string tidyUpQuery in tidyUpQueries)
                    {
                        // Tidy-up statements come last, each marked with the *tidyup* prefix.
                        queries.Add(string.Format("*tidyup*{0}", tidyUpQuery));
                    }
                }

                // All done.
                return queries;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A derived generator can override this to stop bracketing each filter fragment.
        /// </summary>
        protected virtual bool DataSampleQueries_WrapWhereInBrackets
        {
            get
            {
                return true;
            }
        }
        #endregion Data Sampler Queries

        #region Other Core Functions
        // This override is used by the Select code via ISelectQueryGenerator
        public override string GetWhereQuery(ICriteria criteria, string alias)
        {
            // With subquery support the base implementation is used directly; otherwise the
            // criteria are optimised first and checked for joins that need temporary tables.
            if (AreSubQueriesSupported)
            {
                return base.GetWhereQuery(criteria, alias);
            }
            else
            {
                CriterionAssociation optimisedCriteria = Optimise(new CriterionAssociation(criteria));
                criteria = (ICriteria)optimisedCriteria.Criterion;
                // When no temp-table join is involved, the optimised criteria fall through to the
                // base implementation at the end.
                ActiveJoins AJs = GetJoinsForCriteria(criteria, alias, true);
                if (AJs.HasTempTableJoins)
                {
                    string innerAlias = GetNextAlias();
                    // The inner condition is written against a fresh alias and is then wrapped by
                    // GetNonSubQueryWrapperSyntax around the join string and the key column.
                    string innerQuery = GetWhereQuery(optimisedCriteria, innerAlias, AJs, false);

                    string pkColumn = string.Empty;
                    // The key column is the table's primary key or, for a SelectionRule, its
                    // resolution key; anything else raises NoPrimaryKeyIsDefinedForTable.
                    if (!string.IsNullOrWhiteSpace(criteria.DatabaseTable.PrimaryKey))
                    {
                        pkColumn = GetDatabaseObjectIndentifier(criteria.DatabaseTable.PrimaryKey);
                    }
                    else if (criteria is SelectionRule selectionRule)
                    {
                        pkColumn = GetDatabaseObjectIndentifier(selectionRule.ResolutionLevel.ResolutionKey.ColumnName);
                    }
                    else
                    {
                        throw QueryComponentException.NoPrimaryKeyIsDefinedForTable(criteria.DatabaseTable.TableName);
                    }

                    var joinString = AJs.GetFullJoinQuery(this, criteria.DatabaseTable, innerAlias, true);
                    string syntaxBeforeDBSource;
                    string syntaxAfterDBSourceAndBeforePKMarker;
                    GetNonSubQueryWrapperSyntax(joinString, alias, innerAlias, pkColumn, innerQuery, out syntaxBeforeDBSource, out syntaxAfterDBSourceAndBeforePKMarker);
                    // This path can return only one WHERE fragment, so wrapper syntax that must go
                    // before the data source cannot be expressed and is reported as unsupported.
                    if (!string.IsNullOrEmpty(syntaxBeforeDBSource))
                    {
                        throw QueryComponentException.DatabaseDoesNotSupportSubQueries();
                    }
                    criteria.ResetRuntimeSettings();
                    return syntaxAfterDBSourceAndBeforePKMarker;
                }
                return base.GetWhereQuery(criteria, alias);
            }
        }
        #endregion Other Core Functions

        #region Special methods for supporting database engines that don't have subquery's

        /// <summary>
        /// Returns a filter's WHERE fragment for engines without subqueries, along with any FROM
        /// text the caller must append. Unlike GetWhereQuery, text that belongs before the data
        /// source is passed out through additionalFrom instead of being rejected. A filter without
        /// temp-table joins gets a normal fragment over joins derived from the sampler's join set,
        /// and additionalFrom stays empty.
        /// </summary>
        private string GetDataSamplerFilterQueryForNoSubQueries(ICriteria filter, string alias, ActiveJoins AJs, IDataSampler sampler, string topAlias, out string additionalFrom)
        {
            try
            {
                CriterionAssociation optimisedCriteria = Optimise(new CriterionAssociation(filter));
                filter = (ICriteria)optimisedCriteria.Criterion;
                // Assigned up front, so both return paths leave additionalFrom empty unless the
                // wrapper supplies text.
                additionalFrom = string.Empty;
                // Check if the criteria contains any temp table requirements first.
                string innerAlias = GetNextAlias();
                // The temp-table check uses a fresh inner alias, which also names the filter table
                // inside the wrapper.
                ActiveJoins filterAJs = GetJoinsForCriteria(filter, innerAlias, true);

                if (filterAJs.HasTempTableJoins)
                {
                    string innerQuery = GetWhereQuery(optimisedCriteria, innerAlias, filterAJs, false);

                    string pkColumn = string.Empty;
                    if (!string.IsNullOrWhiteSpace(filter.DatabaseTable.PrimaryKey))
                    {
                        pkColumn = GetDatabaseObjectIndentifier(filter.DatabaseTable.PrimaryKey);
                    }
                    else if (filter is SelectionRule selectionRule)
                    {
                        pkColumn = GetDatabaseObjectIndentifier(selectionRule.ResolutionLevel.ResolutionKey.ColumnName);
                    }
                    else
                    {
                        throw QueryComponentException.NoPrimaryKeyIsDefinedForTable(filter.DatabaseTable.TableName);
                    }

                    var joinString = filterAJs.GetFullJoinQuery(this, filter.DatabaseTable, innerAlias, true);
                    string syntaxBeforeDBSource;
                    string syntaxAfterDBSourceAndBeforePKMarker;
                    GetNonSubQueryWrapperSyntax(joinString, alias, innerAlias, pkColumn, innerQuery, out syntaxBeforeDBSource, out syntaxAfterDBSourceAndBeforePKMarker);
                    // The text before the data source becomes extra FROM text for the caller, and
                    // the remaining syntax serves as the filter condition.
                    additionalFrom = syntaxBeforeDBSource;
                    // No query generation required - just return the join string
                    return syntaxAfterDBSourceAndBeforePKMarker;
                }
                else
                {
                    // Now we need to create a new Active joins list specifically made for the filters                            
                    ActiveJoins filterActiveJoins = GetSamplerFilterJoins(filter, alias, AJs, sampler.Attributes.ResolutionLevel.DefaultTable, topAlias);
                    // The fragment qualifies the filter table with the caller's alias, while
                    // topAlias names the root for joins back to the default table.
                    return GetWhereQuery(optimisedCriteria, alias, filterActiveJoins, false);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds one attribute to the sampler's columns. It joins the attribute's table if needed,
        /// builds its SQL expression, picks a unique field name and records the entry in
        /// fieldNames. For output fields it also appends the select syntax to sbColumns. Attributes
        /// not supported in the data sampler are skipped without error, and any extra FROM text
        /// goes to additionalFromClause.
        /// </summary>
        protected virtual void GetDataSamplerQueries_AddAttribute(ref ActiveJoins AJs, ref StringBuilder sbColumns,
            IAttribute attr, string alias,
            ResolutionLevel resLevel, StringBuilder additionalFromClause, bool applyAsOuter,
            List<string> queries, List<string> tidyUpQueries, SelectionRule tempTableFilter,
            List<DataSamplerAttribute> fieldNames, bool isOutputField, bool allowSpacesInOutputFields = false)
        {
            try
            {
                DatabaseTable defaultDBTable = resLevel.DefaultTable;

                // Check if the attribute is supported by the data sampler
                if (attr.IsSupportedInDataSampler)
                {
                    // Get the table's alias, if its not the default
                    string tableAlias = alias;
                    // The attribute's table is joined only when it has a sampler table and a join
                    // is found; otherwise its expression is qualified with the root alias.
                    if (attr.DatasamplerTable(resLevel) != null)
                    {
                        ITableJoin join = attr.GetJoin(resLevel, _JoinList);
                        if (join != null)
                        {
                            tableAlias = AddActiveJoins(ref AJs, join, defaultDBTable, alias, attr.DatasamplerTable(resLevel), applyAsOuter);
                        }
                    }

                    // Add any additional join tables to the Active joins list - so the join query
                    // is built up correctly.
                    attr.AddAdditionalJoins(this, AJs, alias);
                    string databaseSyntax = "";
                    // Temp-table attributes add creation and drop statements to queries and
                    // tidyUpQueries and return both the expression and an object to add to the
                    // FROM text.
                    if (attr.IsTempTableCreationRequired)
                    {
                        // If this is a temporary table, call GetTempTableCreationStrings and then
                        // change the databaseColumnName to be the new temp table name
                        string referenceObject;
                        attr.GetTempTableCreationStrings(tableAlias, GetNextAlias(), this, resLevel, false, queries, tidyUpQueries, tempTableFilter, out databaseSyntax, out referenceObject);
                        if (!string.IsNullOrEmpty(referenceObject))
                        {
                            additionalFromClause.Append(referenceObject);
                        }
                    }
                    else if (attr.HasMultipleTableReferences)
                    {
                        // This may be a subquery which is just going to combined data from multiple 
                        // tables. Therefore the join query is attached after the select query as a 
                        // "subquery"
                        string joins;
                        // Multi-table attributes may also register joins in AJs and return join
                        // text, which is appended to the extra FROM text.
                        attr.GetMultipleTableSelectSyntax(tableAlias, alias, this, AJs, queries, tidyUpQueries, tempTableFilter, false, out databaseSyntax, out joins);
                        if (!string.IsNullOrEmpty(joins))
                        {
                            additionalFromClause.Append(joins);
                        }
                    }
                    else
                    {
                        databaseSyntax = attr.DatabaseName(tableAlias, this, queries, tidyUpQueries, tempTableFilter);
                    }

                    // DatabaseColumnName is kept on the entry as DefaultFieldName and is the base
                    // for any suffixed name.
                    string fieldName = attr.DatabaseColumnName;
                    DataSamplerAttribute appended = new DataSamplerAttribute()
                    {
                        Attribute = attr,
                        DatabaseSyntax = databaseSyntax,
                        DefaultFieldName = fieldName,
                        IsOutputField = isOutputField
                    };

                    // Create a field name. This field name needs to be derrived from the default field name with a
                    // prefix to prevent Oracle SQL (specifically) issues with the FlattenResults class.
                    string currentFieldName = GetDataSampleQueries_GetOutputFieldName(attr, allowSpacesInOutputFields, fieldName);

                    // Make sure the output field name is unique
                    int count = 1;
                    // Clashes are resolved with a counter starting at 2, always built from
                    // DatabaseColumnName even when the first candidate came from the attribute's
                    // Name: a taken "Age" becomes "Age_2", then "Age_3". Names longer than
                    // MaximumObjectNameLength minus 3 are cut to that length first; e.g. with a
                    // limit of 30, a 40-character name keeps 27 characters plus "_2".
                    while (fieldNames.Where(fN => fN.FieldName == currentFieldName).Any()) //Is in the existing list of fields?
                    {
                        count++;
                        if (fieldName.Length > MaximumObjectNameLength - 3)
                        {
                            currentFieldName = string.Format("{0}_{1}", fieldName.Substring(0, MaximumObjectNameLength - 3), count.ToString());
                        }
                        else
                        {
                            currentFieldName = string.Format("{0}_{1}", fieldName, count.ToString());
                        }
                    }

                    appended.FieldName = currentFieldName;
                    // Every supported attribute is recorded, output or not, so later duplicate
                    // checks also see hidden fields.
                    fieldNames.Add(appended);

                    if (isOutputField) //If the field is an output field
                    {
                        //Get the sql field name
                        string outputName = GetDatabaseObjectIndentifier(currentFieldName);

                        // Columns are comma-separated, with no comma before the first.
                        if (isOutputField && sbColumns.Length != 0)
                        {
                            sbColumns.Append(", ");
                        }

                        // When the quoted field name already equals the expression no rename is
                        // needed; otherwise RenameSelectReturnValue applies the output name, and
                        // the result is kept on the entry as SelectSyntax.
                        if (outputName == databaseSyntax)
                        {
                            appended.SelectSyntax = outputName;
                        }
                        else
                        {
                            appended.SelectSyntax = RenameSelectReturnValue(databaseSyntax, outputName);
                        }
                        sbColumns.Append(appended.SelectSyntax);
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
        /// Without the spaces option the database column name is used unchanged; with it, the
        /// attribute's Name has illegal characters removed but keeps its spaces.
        /// </summary>
        protected string GetDataSampleQueries_GetOutputFieldName(IAttribute attr, bool allowSpacesInOutputFields, string dbFieldName)
        {
            if (!allowSpacesInOutputFields)
            {
                return dbFieldName;
            }

            return QueryGeneratorHelper.RemoveIllegalCharactersExSpace(attr.Name);
        }

        #endregion Special methods for supporting database engines that don't have subquery's
    }
}
