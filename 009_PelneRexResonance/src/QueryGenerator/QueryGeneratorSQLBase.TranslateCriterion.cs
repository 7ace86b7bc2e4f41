/*
 * Turns one criterion association into a SQL boolean fragment for a WHERE clause. An embedded SQL
 * decision first becomes a selection rule. Without sub-query support, a joined criterion becomes a
 * null test on its temp join. A comparison or IN test of an SQL-rule flag against Y or N becomes a
 * selection rule, which is then re-optimised. Aggregate attributes are pointed at matching
 * temp-table queries. When the criterion sits on a different table from its parent, an EXISTS
 * wrapper with a "{0}" placeholder is built first. A type-specific translator then writes the
 * body, which is spliced into the wrapper, and a NOT is added for exclusions the translator left
 * alone.
 */
using PelneRex.Shared;
using PelneRex.Shared.Funk;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;

namespace PelneRex.Resonance.QueryGenerator
{
    /// <summary>
    /// Base class providing SQL specific query generation.
    /// </summary>
    public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
    {
        /// <summary>
        /// Translates a single criterion to the SQL statement.
        /// </summary>
        /// <param name="parentCriteria">The parent criteria.</param>
        /// <param name="critAssociation">The particular criterion to translate.</param>
        /// <param name="tableAlias">The table to refer to by alias which the criterion is applying.</param>
        /// <param name="isUnderNot">Is the criterion under a NOT condition.</param>
        /// <param name="aJoins">The active joins.</param>
        /// <param name="applyNoLock">Apply the NOLOCK or equivalent syntax on each table</param>
        /// <returns>The SQL equivalency of the criterion.</returns>
        public override string TranslateCriterion(ICriteria? parentCriteria, CriterionAssociation critAssociation, string tableAlias, bool isUnderNot, ActiveJoins? aJoins, bool applyNoLock)
        {
            // Any exception is logged through LoggerHelper and rethrown with a bare throw, so
            // callers still see the original exception and stack trace.
            try
            {
                // An embedded decision is accepted only when its SQLDecision is flagged as an SQL
                // rule. A null SQLDecision also fails the test, because a null result never equals
                // true.
                if (critAssociation.Criterion is CriteriaSQLDecision decision)
                {
                    if (decision?.SQLDecision?.IsSQLRule != true)
                    {
                        throw new UserException($"The embedded decision rule '{decision?.Name}' is not valid in this context");
                    }

                    // The decision is swapped for a selection rule built from it, so every later
                    // step treats it as an ordinary selection rule.
                    critAssociation.Criterion = new SelectionRule(decision.SQLDecision);
                }

                // From here on, each rewrite updates both this local and critAssociation.Criterion
                // so the two stay in step for the translators below.
                ICriterion criterion = critAssociation.Criterion;

                // When the database cannot run sub-queries, a criterion already pulled out into a
                // temp join is answered from that join instead of an EXISTS.
                if (AreSubQueriesSupported == false)
                {
                    // If we are extracting a join and don't have support for sub-queries, we can just directly refer to the join to determine if it is NULL or not.
                    if (critAssociation.TempJoinID != null)
                    {
                        // aJoins is dereferenced without a null check, so any association carrying
                        // a TempJoinID needs active joins passed in.
                        var join = aJoins.GetActiveJoinByID(critAssociation.TempJoinID.Value);
                        // If no active join has that ID, the criterion falls through to the normal
                        // translation below.
                        if (join != null)
                        {
                            // Some values use an exclusion in OR criteria, which we need to treat special here.
                            if (critAssociation.InclusionRule == InclusionRule.Exclude || (critAssociation.Criterion is ICriteria && (critAssociation.Criterion as ICriteria).Tag != null && (critAssociation.Criterion as ICriteria).Tag is CriteriaOptimisationBehaviour && (CriteriaOptimisationBehaviour)(critAssociation.Criterion as ICriteria).Tag == CriteriaOptimisationBehaviour.ExcludeOrs))
                            {
                                // When sub-queries are unsupported, a joined criterion is reduced
                                // to a null test on the join's NORTALIA_TTJ column. An excluded
                                // association, or a criteria list tagged ExcludeOrs, tests for IS
                                // NULL instead of IS NOT NULL. This return skips all aggregate and
                                // EXISTS handling below.
                                return $"{join.Alias}.{GetDatabaseObjectIndentifier("NORTALIA_TTJ")} IS NULL";
                            }

                            // An included association passes rows whose temp join matched, meaning
                            // the NORTALIA_TTJ column is not null.
                            return $"{join.Alias}.{GetDatabaseObjectIndentifier("NORTALIA_TTJ")} IS NOT NULL";
                        }
                    }
                }

                // Flag comparisons against a constant Y or N are rewritten as membership of the
                // flag's own rule, which avoids evaluating the flag value column by column.
                if (criterion is PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison attCompare)
                {
                    // Special case, there is a shortcut we can use when comparing the value of a single flag
                    // to either Y or N.
                    if (attCompare.Attribute != null
                        && attCompare.Attribute is AttributeFlag
                        && attCompare.ComparisonAttribute is AttributeConstant
                        && (attCompare.Operator == CriterionOperator.EqualTo || attCompare.Operator == CriterionOperator.NotEqualTo))
                    {
                        // These casts cannot fail, because the type tests in the condition above
                        // have already passed.
                        var flag = attCompare.Attribute as AttributeFlag;
                        var constant = attCompare.ComparisonAttribute as AttributeConstant;
                        // The shortcut needs an SQL-rule flag and a constant whose string form is
                        // exactly "Y" or "N". The ordinal comparison means "y" or "Yes" keep the
                        // normal comparison path.
                        if (flag.FlagRule?.IsSQLRule == true
                            && constant.Value != null
                            && (constant.Value.ToString() == "Y" || constant.Value.ToString() == "N"))
                        {
                            // The wrapper rule takes the flag's name and the original rule's
                            // resolution level. A serialised copy of the original rule is what
                            // gets attached inside it.
                            SelectionRule originalRule = flag.FlagRule.GetSelectionRule();
                            SelectionRule replacementRule = new SelectionRule(flag.Name, originalRule.ResolutionLevel);
                            SelectionRule replacementRuleCriteria = (SelectionRule)originalRule.CopySerializorObject(false, false, false);
                            // AddCriteria returns the association for the added rule, so its
                            // inclusion rule can be changed below.
                            CriterionAssociation ca = replacementRule.AddCriteria(replacementRuleCriteria);
                            // Example: flag = 'N' and flag <> 'Y' both mean "not in the rule", so
                            // the inner rule is set to Exclude. Flag = 'Y' and flag <> 'N' keep
                            // the default inclusion.
                            if ((constant.Value.ToString() == "N" && attCompare.Operator == CriterionOperator.EqualTo) ||
                                (constant.Value.ToString() == "Y" && attCompare.Operator == CriterionOperator.NotEqualTo))
                            {
                                ca.InclusionRule = InclusionRule.Exclude;
                            }
                            // From here on the replacement rule stands in for the original
                            // attribute comparison.
                            criterion = replacementRule;

                            // re-optimise the rule we have
                            critAssociation = critAssociation.Copy();
                            // The rewrite is applied to a copy of the association, which is then
                            // passed back through Optimise.
                            critAssociation.Criterion = criterion;
                            critAssociation = Optimise(critAssociation);
                            // The criterion is read back from the optimised association because
                            // Optimise returns its own association, whose criterion may differ
                            // from the one set above.
                            criterion = critAssociation.Criterion;
                        }
                    }
                }
                else if (criterion is CriterionAttributeInList)
                {
                    // Special case, there is a shortcut we can use when comparing the value of a single flag
                    // to either Y or N.
                    var attributeIn = criterion as CriterionAttributeInList;
                    // The IN-list form of the flag shortcut. It only applies when the attribute is
                    // a flag backed by an SQL rule.
                    if (attributeIn.Attribute != null && attributeIn.Attribute is AttributeFlag)
                    {
                        var flag = attributeIn.Attribute as AttributeFlag;
                        if (flag != null && (flag.FlagRule?.IsSQLRule == true))
                        {
                            // Determine what values are in the list.
                            bool hasY = false;
                            bool hasN = false;
                            // Only the list values "Y" and "N" are recorded. Any other value takes
                            // no part in the rewrite.
                            foreach (var ac in attributeIn.ConstantList)
                            {
                                if (ac.Value != null && ac.Value.ToString() == "Y")
                                {
                                    hasY = true;
                                }
                                else if (ac.Value != null && ac.Value.ToString() == "N")
                                {
                                    hasN = true;
                                }
                            }

                            // This is only useful if we are using an IN or equivalent with either
                            // "Y" or "N".
                            if (hasY || hasN)
                            {
                                // Example: IN ('Y') gives rule. IN ('N') gives NOT rule. IN
                                // ('Y','N') gives rule OR NOT rule. A list with neither value
                                // skips this block and goes to TranslateCriterion_InList.
                                SelectionRule originalRule = flag.FlagRule.GetSelectionRule();
                                SelectionRule replacementRule = new SelectionRule(flag.Name, originalRule.ResolutionLevel);
                                SelectionRule replacementRuleCriteria = (SelectionRule)originalRule.CopySerializorObject(false, false, false);
                                if (hasY)
                                {
                                    // The "Y" branch adds the copied rule with default inclusion.
                                    replacementRule.AddCriteria(replacementRuleCriteria);
                                }
                                if (hasN)
                                {
                                    // The same copied rule object is added a second time for "N",
                                    // this time marked Exclude.
                                    CriterionAssociation ca = replacementRule.AddCriteria(replacementRuleCriteria);
                                    ca.InclusionRule = InclusionRule.Exclude;
                                    if (hasY)
                                    {
                                        // When both values are present, the excluded branch is
                                        // joined with OR, so a row passes whether it is in the
                                        // rule or outside it.
                                        ca.AndOr = AndOr.Or;
                                    }
                                }
                                // The replacement rule becomes the criterion for the rest of the
                                // method.
                                criterion = replacementRule;

                                // re-optimise the rule we have
                                critAssociation = critAssociation.Copy();
                                critAssociation.Criterion = criterion;
                                critAssociation = Optimise(critAssociation);
                                // As in the comparison case, the criterion is taken from the
                                // re-optimised association so the two stay consistent.
                                criterion = critAssociation.Criterion;
                            }
                        }
                    }
                }

                // Check for aggregate attributes, where we need to apply HAVING statements in particular.
                bool createdTempTable = false;
                // Aggregate attributes need special handling: where a temp table was built for
                // them, they must be read from that table's query.
                List<AttributeAggregate> attrs = criterion.GetAggregateAttributes();
                // Without active joins no temp tables can exist, so this lookup only runs when
                // aJoins is given.
                if (aJoins != null && attrs.Any())
                {
                    // === IMPORTANT ===
                    // This method works by providing the runtime values to the criterion. Since we can't do this the
                    // first time we call this method, we need a copy of the current state that we operate against.
                    CriterionAssociation copiedCriterion = critAssociation.Copy();

                    // Redo the attribute extraction, just to be safe.
                    attrs = copiedCriterion.Criterion.GetAggregateAttributes();
                    // Pending filter overrides decide which temp table fits. With overrides, the
                    // table must carry one and match both this criterion's ID and the attribute
                    // ID. Without overrides, it must carry none and only the attribute ID must
                    // match.
                    bool filterOverrides = copiedCriterion.Criterion.IsAggregateFilterOverridesApplicationPending();
                    // The loop changes RuntimeDatabaseName on attributes of the copied
                    // association, not on the ones the caller passed in.
                    foreach (var attrAg in attrs)
                    {
                        // First, figure out if we did have a temporary table or not.
                        SelectTempTable ajoin = null;
                        if (filterOverrides)
                        {
                            ajoin = aJoins.SelectTempTables
                                .Where(agt => (agt.HasFilterOverride) && agt.CriterionID == criterion.ID && agt.AttributeID == attrAg.ID)
                                .FirstOrDefault();
                        }
                        else
                        {
                            ajoin = aJoins.SelectTempTables
                                .Where(agt => (!agt.HasFilterOverride) && agt.AttributeID == attrAg.ID)
                                .FirstOrDefault();
                        }

                        // Now, if we did use a temporary table, we stub in it's value for this attribute. If not, this
                        // will use the default.
                        if (ajoin != null)
                        {
                            // The flag records that at least one attribute was redirected, so the
                            // copy has to replace the working association.
                            createdTempTable = true;
                            // The attribute now renders as the temp table's select query instead
                            // of its default database name.
                            attrAg.RuntimeDatabaseName = ajoin.SelectQuery;
                        }
                    }

                    // Apply the new criterion to the function call.
                    if (createdTempTable)
                    {
                        // The copy is kept only when a temp table matched. Otherwise it is
                        // discarded and the original association stays in use.
                        critAssociation = copiedCriterion;
                        criterion = copiedCriterion.Criterion;
                    }
                }

                // Since we don't know if there are any aggregate attributes in the criterion, we need to trigger the
                // override merge, which will determine the need if there are any other attributes in the criterion.
                if (!createdTempTable && criterion.IsAggregateFilterOverridesApplicationPending())
                {
                    // When no temp table was used but overrides are still pending, they are merged
                    // into a new criterion, and that criterion is placed on a copied association.
                    criterion = criterion.ApplyAggregageFilterOverrides();
                    critAssociation = critAssociation.Copy();
                    critAssociation.Criterion = criterion;
                }

                // Now build the criterion.
                string exists = "";
                // exists holds an optional EXISTS wrapper containing a "{0}" placeholder.
                // currentExists holds the criterion body that later replaces the placeholder.
                string currentExists = "";
                // The alias starts as the caller's table alias and is switched to a sub-query
                // alias whenever an EXISTS wrapper is built.
                string currentAlias = tableAlias;
                string externalAlias = "";
                // The flag is set by translators that receive the association and handle Exclude
                // themselves, so no outer NOT is added for them.
                bool modifiedExcludeQuery = false;

                // A criterion without a parent is written directly against tableAlias, with no
                // EXISTS wrapper.
                if (parentCriteria != null)
                {
                    // If the previous criteria had a different table, we need to EXISTS the join to it before console on.
                    if ((criterion.DatabaseTable.TableName != parentCriteria.DatabaseTable.TableName ||
                                              critAssociation.IsSameTableSubQuery() ||
                              (criterion.AdditionalTableReference != null && criterion.AdditionalTableReference.TableName != parentCriteria.DatabaseTable.TableName && !aJoins.ExistsByTable(criterion.AdditionalTableReference.TableName))))
                    {
                        // If the criterion's table is already joined, and no extra table reference
                        // needs a separate join, the existing alias is reused and the EXISTS
                        // construction is skipped.
                        if (aJoins.ExistsByTable(criterion.DatabaseTable.TableName))
                        {
                            // This case is when we are performing a subquery on a criterion where the table joins have already been written as tablename=alias
                            if (criterion.AdditionalTableReference == null || (criterion.AdditionalTableReference.TableName == parentCriteria.DatabaseTable.TableName && !aJoins.ExistsByTable(criterion.AdditionalTableReference.TableName)))
                            {
                                // This is the case when no additional references are required
                                currentAlias = aJoins.GetActiveJoinByTable(criterion.DatabaseTable.TableName).Alias;
                                // This jumps to the translation step, keeping the reused alias and
                                // an empty exists string.
                                goto SkipAdditionalTableReference;
                            }
                        }
                        // The keyed EXISTS path applies only to an included, AND-joined criteria
                        // list with no nested NOTs or ORs, and only when
                        // TranslateCriterion_TestJoinsForExists approves its joins.
                        if (criterion is ICriteria &&
                                                  critAssociation.InclusionRule == InclusionRule.Include &&
                                  critAssociation.AndOr == AndOr.And &&
                             !(criterion as ICriteria).ContainsAnySubNotsOrs &&
                            TranslateCriterion_TestJoinsForExists(parentCriteria, critAssociation))
                        {
                            // The join path from the parent to the criterion's table is resolved
                            // from the generator's join list. A fresh alias names the sub-query's
                            // first table.
                            ITableJoin join = critAssociation.GetJoin(this._JoinList);
                            currentAlias = GetNextAlias();
                            TableJoinSimple simple1stJoin = null;
                            if (join is TableJoinSimple)
                            {
                                simple1stJoin = join as TableJoinSimple;
                            }
                            else
                            {
                                // For a multi-step join, the first simple join in order from the
                                // parent table is the one the sub-query correlates on.
                                simple1stJoin = ((TableJoinMultiple)join).GetJoinsInOrder(parentCriteria.DatabaseTable).FirstOrDefault();
                            }
                            if (simple1stJoin == null)
                            {
                                // A missing first join means the two tables cannot be linked,
                                // which is reported as an error naming both tables.
                                throw QueryComponentException.ErrorFoundWithJoinBetween(parentCriteria.DatabaseTable.TableName, criterion.DatabaseTable.TableName);
                            }

                            // Original: orgJoin= (from union), join current criteria up to parentCriteria, write SQL clause in sub-query
                            DatabaseTable orgJoin = null;
                            StringBuilder joinKeys = new StringBuilder(128);
                            // Table names are compared case-insensitively to find which side of
                            // the join is the parent. Example: with Table1 as the parent, Table2
                            // becomes the sub-query's first table and its JoinKey2 columns are
                            // selected under the new alias.
                            if (simple1stJoin.Table1.TableName.ToLower() == parentCriteria.DatabaseTable.TableName.ToLower())
                            {
                                orgJoin = simple1stJoin.Table2;
                                foreach (var jkp in simple1stJoin.JoinKeyPairs)
                                {
                                    // The key columns are comma-separated to form the sub-query's
                                    // select list.
                                    if (joinKeys.Length > 0)
                                    {
                                        joinKeys.Append(", ");
                                    }
                                    joinKeys.Append(new AttributeColumn(jkp.JoinKey2).DatabaseName(currentAlias, this));
                                }
                            }
                            else
                            {
                                // The mirror case: the parent is Table2, so Table1 starts the
                                // sub-query and its JoinKey1 columns are selected.
                                orgJoin = simple1stJoin.Table1;
                                foreach (var jkp in simple1stJoin.JoinKeyPairs)
                                {
                                    if (joinKeys.Length > 0)
                                    {
                                        joinKeys.Append(", ");
                                    }
                                    joinKeys.Append(new AttributeColumn(jkp.JoinKey1).DatabaseName(currentAlias, this));
                                }
                            }

                            // Add a CRITERIA LIST if the 1st join is not containing the current criterion
                            if (criterion.DatabaseTable.TableName.ToLower() != orgJoin.TableName.ToLower())
                            {
                                // When the criterion is deeper than the first joined table, it is
                                // wrapped in a criteria list rooted on that table, so the
                                // sub-query joins outward from there.
                                CriteriaOptimisationBehaviour optimisation = CriteriaOptimisationBehaviour.None;
                                if (((ICriteria)criterion).Tag != null && ((ICriteria)criterion).Tag is CriteriaOptimisationBehaviour)
                                {
                                    optimisation = (CriteriaOptimisationBehaviour)((ICriteria)criterion).Tag;
                                }

                                CriteriaList newcl = new CriteriaList("", orgJoin);
                                // Only an ExcludeOrs tag moves to the wrapper. It is cleared on
                                // the inner criteria so the behaviour is not applied at two
                                // levels.
                                if (optimisation == CriteriaOptimisationBehaviour.ExcludeOrs)
                                {
                                    // Only push the criteria optimisation if it is exclude.
                                    newcl.Tag = ((ICriteria)criterion).Tag;
                                    ((ICriteria)criterion).Tag = null;
                                }
                                newcl.Add(criterion);
                                criterion = newcl;
                                critAssociation = critAssociation.Copy();
                                critAssociation.Criterion = criterion;
                            }

                            // Working with join tables, check alias
                            ICriteria cArg = criterion as ICriteria;
                            // Active joins are rebuilt for the sub-query under the new alias and
                            // replace aJoins for the rest of the method, so the body is translated
                            // against the sub-query's joins.
                            aJoins = GetJoinsForCriteria(cArg, currentAlias, false);

                            // The wrapper selects the join keys and correlates the first table
                            // with the parent alias. Its "{0}" placeholder receives the body
                            // later.
                            exists = GetExistsSubQueryString(joinKeys.ToString(), aJoins, parentCriteria.DatabaseTable, tableAlias, orgJoin, simple1stJoin, currentAlias, applyNoLock);
                        }
                        else
                        {
                            // This is the path for criteria that need an extra table reference
                            // outside the parent's table. It builds its own correlated EXISTS.
                            if (criterion.AdditionalTableReference != null && criterion.AdditionalTableReference.TableName != parentCriteria.DatabaseTable.TableName)
                            {
                                DatabaseTable orgJoin = null;
                                StringBuilder joinKeys = new StringBuilder(128);
                                string joinString = string.Empty;

                                // For now we only support using a simple join with XOR in front (no criteria)
                                currentAlias = GetNextAlias();

                                // When the criterion's table differs from the parent's,
                                // correlation uses the first simple join, exactly as in the keyed
                                // path above.
                                if (criterion.DatabaseTable.TableName != parentCriteria.DatabaseTable.TableName)
                                {
                                    ITableJoin join = critAssociation.GetJoin(this._JoinList);
                                    TableJoinSimple simple1stJoin = null;
                                    if (join is TableJoinSimple)
                                    {
                                        simple1stJoin = join as TableJoinSimple;
                                    }
                                    else
                                    {
                                        simple1stJoin = ((TableJoinMultiple)join).GetJoinsInOrder(parentCriteria.DatabaseTable).FirstOrDefault();
                                    }
                                    if (simple1stJoin == null)
                                    {
                                        throw QueryComponentException.ErrorFoundWithJoinBetween(parentCriteria.DatabaseTable.TableName, criterion.DatabaseTable.TableName);
                                    }

                                    // Original: orgJoin= (from union), join current criteria up to parentCriteria, write SQL clause in sub-query
                                    if (simple1stJoin.Table1.TableName.ToLower() == parentCriteria.DatabaseTable.TableName.ToLower())
                                    {
                                        orgJoin = simple1stJoin.Table2;
                                        foreach (var jkp in simple1stJoin.JoinKeyPairs)
                                        {
                                            if (joinKeys.Length > 0)
                                            {
                                                joinKeys.Append(", ");
                                            }
                                            joinKeys.Append(new AttributeColumn(jkp.JoinKey2).DatabaseName(currentAlias, this));
                                        }
                                    }
                                    else
                                    {
                                        orgJoin = simple1stJoin.Table1;
                                        foreach (var jkp in simple1stJoin.JoinKeyPairs)
                                        {
                                            if (joinKeys.Length > 0)
                                            {
                                                joinKeys.Append(", ");
                                            }
                                            joinKeys.Append(new AttributeColumn(jkp.JoinKey1).DatabaseName(currentAlias, this));
                                        }
                                    }
                                    // The join condition ties the parent alias to the new alias
                                    // through the first join's key pairs.
                                    joinString = AndSimpleJoinsString(simple1stJoin, parentCriteria.DatabaseTable, tableAlias, orgJoin, currentAlias);
                                }
                                else
                                {
                                    // When the criterion is on the parent's own table, the
                                    // sub-query correlates on a primary key. The key is taken from
                                    // the table's PrimaryKeyColumn, then the parent's, then a
                                    // column built from the PrimaryKey name. If all are absent, an
                                    // error is thrown.
                                    orgJoin = critAssociation.Criterion.DatabaseTable;
                                    DatabaseColumn primaryKey = orgJoin.PrimaryKeyColumn;
                                    if (primaryKey == null)
                                    {
                                        primaryKey = parentCriteria.DatabaseTable?.PrimaryKeyColumn;
                                    }
                                    if (primaryKey == null && !string.IsNullOrWhiteSpace(orgJoin.PrimaryKey))
                                    {
                                        primaryKey = new DatabaseColumn
                                        {
                                            Schema = orgJoin.Schema,
                                            TableName = orgJoin.TableName,
                                            ColumnName = orgJoin.PrimaryKey,
                                            DatabaseTable = orgJoin,
                                        };
                                    }
                                    if (primaryKey == null)
                                    {
                                        throw QueryComponentUserException.Table0RequiresPrimaryKeyToBeConfigured(orgJoin.TableName);
                                    }
                                    joinKeys.Append(new AttributeColumn(primaryKey).DatabaseName(currentAlias, this));
                                    // Example: tableAlias t0, new alias t3 and key ID give t0.ID =
                                    // t3.ID, with each identifier quoted by
                                    // GetDatabaseObjectIndentifier.
                                    joinString = $"{tableAlias}.{GetDatabaseObjectIndentifier(primaryKey.ColumnName)} = {currentAlias}.{GetDatabaseObjectIndentifier(primaryKey.ColumnName)}";
                                }

                                CriteriaList newcl = new CriteriaList("", orgJoin);
                                newcl.Add(criterion);

                                // Joins for the wrapped criteria are built under the new alias and
                                // inherit the caller's join sub-query setting.
                                ActiveJoins extendJoins = GetJoinsForCriteria(newcl, currentAlias, false);
                                extendJoins.UseJoinSubQuery = aJoins.UseJoinSubQuery;
                                // The EXISTS is committed only if these joins reach the extra
                                // table. Otherwise exists stays empty and the criterion is
                                // translated in place.
                                if (extendJoins.ExistsByTable(criterion.AdditionalTableReference.TableName))
                                {
                                    aJoins = extendJoins;
                                    criterion = newcl;

                                    // re-write the statement from the exists
                                    critAssociation = critAssociation.Copy();
                                    critAssociation.Criterion = criterion;

                                    // The second form is used because the join condition was
                                    // already built above, for either the join path or the primary
                                    // key.
                                    exists = GetExistsSubQueryString2(joinKeys.ToString(), aJoins, orgJoin, currentAlias, joinString, applyNoLock);
                                }
                            }
                            else
                            {
                                // This is the general path. The join chain between the parent and
                                // the criterion's table is written as an EXISTS string, and the
                                // body is then fitted to the alias left current after building it.
                                ITableJoin join = critAssociation.GetJoin(this._JoinList);
                                string newAlias = GetNextAlias();
                                exists = ExistsJoinsString(join, parentCriteria.DatabaseTable, tableAlias, criterion.DatabaseTable, newAlias, new List<SelectTempTable>());
                                currentAlias = GetCurrentAlias();
                                exists = ReformatExistsSimpleJoinString(exists, criterion, currentAlias, aJoins, join);

                                // If the criterion is aggregation, generate & replace helper join tables
                                if (criterion is ICriteria arg)
                                {
                                    // Helper joins rooted at the criterion's table collect any
                                    // aggregate temp tables the nested criteria need.
                                    ActiveJoins helperJoins = new(criterion.DatabaseTable, newAlias);
                                    GetAggregateTempTablesForCriteria(ref helperJoins, arg);
                                    if (aJoins != null && helperJoins.SelectTempTables != null && helperJoins.SelectTempTables.Any())
                                    {
                                        // When temp tables are found, a clone of the active joins
                                        // takes them, and the EXISTS string is rebuilt so the join
                                        // chain refers to them.
                                        aJoins = aJoins.Clone();
                                        aJoins.SelectTempTables = helperJoins.SelectTempTables;
                                        exists = ExistsJoinsString(join, parentCriteria.DatabaseTable, tableAlias, criterion.DatabaseTable, newAlias, helperJoins.SelectTempTables);
                                        currentAlias = GetCurrentAlias();
                                        exists = ReformatExistsSimpleJoinString(exists, criterion, currentAlias, aJoins, join);
                                    }
                                }
                            }

                        }

                    }
                }

                // The jump target for the already-joined case. Both paths meet here with exists,
                // currentAlias and aJoins set.
                SkipAdditionalTableReference:

                if (criterion is CriterionAttributeComparison)
                {
                    // Each criterion type goes to its own translator. The order matters because
                    // ICriteria is tested last, as the catch-all for criteria lists and rules. A
                    // type matching no branch leaves the body empty.
                    modifiedExcludeQuery = true;
                    currentExists = TranslateCriterion_AttributeComparison(critAssociation, currentAlias, isUnderNot, aJoins);
                }
                else if (criterion is CriterionExists)
                {
                    // Exists and free-query criteria get only the criterion and alias, so their
                    // exclusion is applied by the outer NOT below.
                    currentExists = TranslateCriterion_Exists(criterion as CriterionExists, currentAlias);
                }
                else if (criterion is CriterionAttributeInList)
                {
                    modifiedExcludeQuery = true;
                    currentExists = TranslateCriterion_InList(critAssociation, currentAlias, isUnderNot);
                }
                else if (criterion is CriterionAttributeInRange)
                {
                    modifiedExcludeQuery = true;
                    currentExists = TranslateCriterion_InRange(critAssociation, currentAlias, isUnderNot, aJoins);
                }
                else if (criterion is CriterionFreeQuery)
                {
                    currentExists = TranslateCriterion_FreeQuery(criterion as CriterionFreeQuery, currentAlias);
                }
                else if (criterion is CriterionNullSelection)
                {
                    modifiedExcludeQuery = true;
                    currentExists = TranslateCriterion_NullSelection(critAssociation, currentAlias, true);
                }
                else if (criterion is CriterionStringSearch)
                {
                    modifiedExcludeQuery = true;
                    currentExists = TranslateCriterion_SearchString(critAssociation, currentAlias, isUnderNot);
                }
                else if (criterion is CriterionDateComparison critDateComp)
                {
                    modifiedExcludeQuery = true;
                    // Date comparisons using the UsePreset operator go to the preset translator.
                    // All other date operators go to the plain comparison translator.
                    if (critDateComp.Operator == CriterionOperator.UsePreset)
                    {
                        currentExists = TranslateCriterion_DatePreset(critAssociation, currentAlias, isUnderNot, aJoins);
                    }
                    else
                    {
                        currentExists = TranslateCriterion_DateComparison(critAssociation, currentAlias, isUnderNot, aJoins);
                    }
                }
                else if (criterion is CriterionRelativeDateRange)
                {
                    modifiedExcludeQuery = true;
                    currentExists = TranslateCriterion_InRelativeDateRange(critAssociation, currentAlias, isUnderNot, aJoins);
                }
                else if (criterion is CriterionCollectionContains)
                {
                    modifiedExcludeQuery = true;
                    currentExists = TranslateCriterion_CollectionContains(critAssociation, currentAlias, isUnderNot);
                }
                else if (criterion is ICriteria)
                {
                    // Nested criteria are translated recursively with the current alias and joins,
                    // so a child criterion on another table builds its own EXISTS against this
                    // one.
                    currentExists = TranslateCriterion_Criteria(critAssociation, currentAlias, isUnderNot, aJoins, applyNoLock);
                }

                // The body is spliced into any EXISTS wrapper here, before the exclusion test, so
                // a NOT covers the whole EXISTS.
                currentExists = TranslateCriterion_FormatSubquery(exists, currentExists);
                // NOT is added only for an excluded association whose translator did not handle
                // exclusion, whose result is not empty, and which is not flagged to ignore
                // exclusion. An empty result is never turned into "NOT ()".
                if (critAssociation.InclusionRule == InclusionRule.Exclude && !modifiedExcludeQuery && !String.IsNullOrEmpty(currentExists) && !critAssociation.IgnoreExclude)
                {
                    currentExists = TranslateCriterion_AddExcludeClause(currentExists, externalAlias);
                }


                return currentExists;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, $"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Example: the query t1.A = 1 with an empty second argument becomes NOT (t1.A = 1). The
        /// second argument is appended after the closing bracket unchanged.
        /// </summary>
        protected virtual string TranslateCriterion_AddExcludeClause(string query, string additionalExclusionQuery)
        {
            try
            {

                return "NOT (" + query + ")" + additionalExclusionQuery;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Example: an exists of "EXISTS (SELECT t1.K FROM T t1 WHERE t0.K = t1.K{0})" with the
        /// query "t1.V = 2" becomes "... WHERE t0.K = t1.K AND t1.V = 2)". An empty query simply
        /// removes the placeholder.
        /// </summary>
        protected virtual string TranslateCriterion_FormatSubquery(string exists, string query)
        {
            // With no wrapper, the body is returned as it is. A non-empty body inside a wrapper
            // gets a leading AND so it follows the join condition.
            if (exists != "")
            {
                if (query != "")
                {
                    query = $" AND {query}";
                }
                return exists.Replace("{0}", query);
            }
            return query;
        }


        /// <summary>
        /// Builds an EXISTS that selects the join keys from the full join query for the given first
        /// table and alias, filtered by the join condition, with a "{0}" placeholder for the body.
        /// </summary>
        protected virtual string GetExistsSubQueryString2(string joinKeys, ActiveJoins aJoins, DatabaseTable firstTable, string criterionAlias, string joinString, bool applyNoLock)
        {
            try
            {
                // Arguments 2 and 3 supply the brace characters around a literal 0. The formatted
                // result therefore keeps a "{0}" placeholder that
                // TranslateCriterion_FormatSubquery replaces later.
                string format = "EXISTS (SELECT {0} FROM {1} WHERE {4}{2}0{3})";
                return format.With(
                        joinKeys,
                        aJoins.GetFullJoinQuery(this, firstTable, criterionAlias, applyNoLock),
                        "{",
                        "}",
                        joinString);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Derives the correlating condition between the parent alias and the first joined table
        /// from the first simple join's key pairs. It then passes that condition to
        /// GetExistsSubQueryString2 to build the EXISTS text.
        /// </summary>
        protected virtual string GetExistsSubQueryString(string joinKeys, ActiveJoins aJoins, DatabaseTable parentTable, string parentAlias, DatabaseTable firstTable, TableJoinSimple firstJoin, string criterionAlias, bool applyNoLock)
        {
            try
            {
                string joinString = AndSimpleJoinsString(firstJoin, parentTable, parentAlias, firstTable, criterionAlias);
                return GetExistsSubQueryString2(joinKeys, aJoins, firstTable, criterionAlias, joinString, applyNoLock);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }


    }
}
