/*
 * Converts nested criteria trees into the joins and SQL condition text that SQL query generators
 * emit. Optimise rewrites each criteria level depth-first: it embeds SQL decision rules, groups
 * children into runs split at each Or, and when there is more than one run wraps the rolled-up
 * lists in a "Union OR" container tagged UnionOrs. The CriteriaOptimisationBehaviour tags left on
 * criteria then steer the later steps. GetJoinsForCriteria fills one ActiveJoins set with inline
 * or temp-table joins and stops at rolled-up levels, then adds aggregate temp tables for /AGGR
 * attributes whose tables are already in that set. The translators read the same tags and
 * inclusion rules to build condition text, rewriting preset and relative date criteria into range
 * or comparison criteria before delegating. Every method logs any exception through LoggerHelper
 * and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Web.Shared;

namespace PelneRex.Resonance.QueryGenerator;

/// <summary>
/// Base class for ISQL query generator implementations.
/// </summary>
public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
{
    #region Optimise

    /// <summary>
    /// Optimise the criteria so that we can make it faster, can also perform SQL decision embed.
    /// </summary>
    /// <param name="parentAssociation"></param>
    /// <returns></returns>
    protected override CriterionAssociation Optimise(CriterionAssociation parentAssociation)
    {
        // Each level is handled on its own and nested criteria are optimised first, so child
        // levels are already rolled up and tagged when this level groups its own children; the
        // returned association keeps the incoming AndOr, InclusionRule, subquery key, join
        // override and temp join ID.
        try
        {
            // The association must hold an ICriteria; otherwise the cast throws
            // InvalidCastException, which the catch logs and rethrows.
            ICriteria parent = (ICriteria)parentAssociation.Criterion;

            // An empty level is tagged None and the same association is returned without a copy,
            // so callers must not expect a new object.
            if (!parent.Any())
            {
                parent.Tag = CriteriaOptimisationBehaviour.None;
                return parentAssociation;
            }

            // The copy keeps this level's own properties (table and, for a SelectionRule, its
            // resolution level) but is emptied and refilled with optimised children, while the
            // loop below still reads the children from the original parent.
            CriterionAssociation optimisedAssociation = parentAssociation.Copy();
            ICriteria optimisedCriteria = (ICriteria)optimisedAssociation.Criterion;
            optimisedCriteria.Clear();

            foreach (CriterionAssociation critAssoc in parent)
            {
                // SQL Decision embed Start
                CriteriaSQLDecision? sqlDecisionCrit = critAssoc.Criterion as CriteriaSQLDecision;
                // A decision marked as a SQL rule is replaced by a SelectionRule built from it;
                // the assignment is made on the child association itself, so the parent's child
                // changes as well as the optimised copy.
                if (sqlDecisionCrit is { SQLDecision.IsSQLRule: true })
                {
                    critAssoc.Criterion = new SelectionRule(sqlDecisionCrit.SQLDecision);
                }
                else if (sqlDecisionCrit != null)
                {
                    // Any other CriteriaSQLDecision cannot be expressed at this point, so the
                    // whole optimisation stops with a UserException naming the decision.
                    throw new UserException("The embedded decision rule '" + sqlDecisionCrit.Name +
                                            "' is not valid in this context");
                }

                // SQL Decision embed End

                if (critAssoc.Criterion is ICriteria)
                {
                    // Nested criteria are optimised depth-first and may come back as a tagged
                    // Union OR wrapper or as a single rolled-up list rather than their original
                    // object.
                    optimisedCriteria.Add(this.Optimise(critAssoc));
                }
                else
                {
                    // Leaf criteria are added as the same association object, unchanged apart from
                    // any decision embedding above.
                    optimisedCriteria.Add(critAssoc);
                }
            }

            // Each finished AND run becomes one CriteriaList here; more than one entry at the end
            // means the level needs a union.
            List<CriteriaList> optimisedCriteriaLists = new List<CriteriaList>();
            // Run state: optimisations holds IDs filtered directly at this level,
            // sameTableExcludes groups IDs by their own table name, and otherTableExcludes groups
            // IDs by the join that reaches them.
            List<Guid> optimisations = new List<Guid>();
            Dictionary<string, List<Guid>> sameTableExcludes = new Dictionary<string, List<Guid>>();
            Dictionary<string, List<Guid>> otherTableExcludes = new Dictionary<string, List<Guid>>();

            foreach (CriterionAssociation critAssoc in optimisedCriteria)
            {
                ICriterion criterion = critAssoc.Criterion;

                // An Or child closes the run built so far and opens a new run that includes this
                // child, so children A, B, or C, D give the runs [A, B] and [C, D].
                if (critAssoc.AndOr == AndOr.Or)
                {
                    optimisedCriteriaLists.Add(this.OptimisationRollup(optimisedAssociation, optimisations,
                        sameTableExcludes, otherTableExcludes));
                    // The three collections are reused rather than recreated, so they are cleared
                    // after each rollup before the next run starts.
                    optimisations.Clear();
                    sameTableExcludes.Clear();
                    otherTableExcludes.Clear();
                }

                // Both the child and this level are SelectionRules on different tables that share
                // a resolution-level default table; such children are grouped by their own table
                // name. Example: two children on table X under a level on table Y, both with
                // default table Z, share the key X.
                if (criterion is SelectionRule && optimisedCriteria is SelectionRule &&
                    criterion.DatabaseTable.TableName != optimisedCriteria.DatabaseTable.TableName &&
                    ((SelectionRule)criterion).ResolutionLevel.DefaultTable.TableName ==
                    ((SelectionRule)optimisedCriteria).ResolutionLevel.DefaultTable.TableName)
                {
                    // Appends the ID to an existing group for that table, or starts the group with
                    // this ID as its first entry.
                    if (sameTableExcludes.ContainsKey(criterion.DatabaseTable.TableName))
                    {
                        sameTableExcludes[criterion.DatabaseTable.TableName].Add(critAssoc.ID);
                    }
                    else
                    {
                        sameTableExcludes.Add(criterion.DatabaseTable.TableName, new List<Guid>([critAssoc.ID]));
                    }
                }
                else if (criterion.DatabaseTable.TableName == optimisedCriteria.DatabaseTable.TableName &&
                         !(critAssoc.IsSameTableSubQuery()) || critAssoc.InclusionRule ==
                         InclusionRule.Include)
                {
                    // Reached when the child is on this level's table and is not a same-table
                    // subquery, or, because && binds before ||, whenever the child's inclusion
                    // rule is Include, whatever its table.
                    optimisations.Add(critAssoc.ID);
                }
                else
                {
                    // Left here are non-Include children that are on another table or are
                    // same-table subqueries; they are grouped by the join path from this level.
                    ITableJoin sourceCriteriaAndCriterionJoin = critAssoc.GetJoin(this._JoinList);

                    // A simple join is used as it is; any other join is cast to TableJoinMultiple
                    // (the cast throws if it is neither) and its first step taken from the
                    // parent's table is used.
                    TableJoinSimple? mulitpleJoin = sourceCriteriaAndCriterionJoin as TableJoinSimple;
                    TableJoinSimple? joinToSearch = null;

                    if (mulitpleJoin != null)
                    {
                        joinToSearch = mulitpleJoin;
                    }
                    else
                    {
                        joinToSearch = ((TableJoinMultiple)sourceCriteriaAndCriterionJoin)
                            .GetJoinsInOrder(parent.DatabaseTable).FirstOrDefault();
                    }

                    // No first step means the child's table cannot be reached from this level,
                    // which is reported as a join error between the two tables.
                    if (joinToSearch == null)
                    {
                        throw QueryComponentException.ErrorFoundWithJoinBetween(parent.DatabaseTable.TableName,
                            critAssoc.Criterion.DatabaseTable.TableName);
                    }

                    // The join's XML without formatting serves as the grouping key, so children
                    // reached through identical join definitions share one entry even when the
                    // join objects differ.
                    string joinHash = joinToSearch.GetXML().ToString(System.Xml.Linq.SaveOptions.DisableFormatting);

                    if (otherTableExcludes.ContainsKey(joinHash))
                    {
                        otherTableExcludes[joinHash].Add(critAssoc.ID);
                    }
                    else
                    {
                        otherTableExcludes.Add(joinHash, new List<Guid>([critAssoc.ID]));
                    }
                }
            }

            // Closes the last run, so the list always holds at least one entry and First() below
            // cannot fail.
            optimisedCriteriaLists.Add(this.OptimisationRollup(optimisedAssociation, optimisations, sameTableExcludes,
                otherTableExcludes));

            // Several runs mean the level contained an Or; each run becomes a branch of a Union OR
            // container, which stays a SelectionRule when the level was one so its resolution
            // level is kept.
            if (optimisedCriteriaLists.Count > 1)
            {
                ICriteria optimisedUnion;
                SelectionRule? unionSelectionRule = optimisedCriteria as SelectionRule;
                if (unionSelectionRule != null)
                {
                    optimisedUnion = new SelectionRule("Union OR", unionSelectionRule.ResolutionLevel);
                }
                else
                {
                    optimisedUnion = new CriteriaList("Union OR", optimisedCriteria.DatabaseTable);
                }

                foreach (CriteriaList criteriaList in optimisedCriteriaLists)
                {
                    optimisedUnion.AddCriteria(criteriaList);
                }

                // The UnionOrs tag makes GetJoinsForCriteria, GetAggregateTempTablesForCriteria
                // and TranslateCriterion_Criteria take their union-specific paths for this
                // container.
                optimisedUnion.Tag = CriteriaOptimisationBehaviour.UnionOrs;

                // The new association copies the incoming association's flags so the level keeps
                // its place in its own parent: And/Or, Include/Exclude, subquery key, join
                // override and temp join.
                return new CriterionAssociation(optimisedUnion)
                {
                    AndOr = parentAssociation.AndOr,
                    InclusionRule = parentAssociation.InclusionRule,
                    TreatAsSubQueryKey = parentAssociation.TreatAsSubQueryKey,
                    TableJoinOverride = parentAssociation.TableJoinOverride,
                    TempJoinID = parentAssociation.TempJoinID
                };
            }

            // A single run is returned directly as its CriteriaList, not wrapped in a union, with
            // the same copied flags.
            return new CriterionAssociation(optimisedCriteriaLists.First())
            {
                AndOr = parentAssociation.AndOr,
                InclusionRule = parentAssociation.InclusionRule,
                TreatAsSubQueryKey = parentAssociation.TreatAsSubQueryKey,
                TableJoinOverride = parentAssociation.TableJoinOverride,
                TempJoinID = parentAssociation.TempJoinID
            };
        }
        catch (Exception error)
        {
            // Logged as a business error, then rethrown with throw; so the original stack trace is
            // kept for the caller.
            LoggerHelper.HandleException(error, "Business Error");
            throw;
        }
    }

    #endregion

    #region Active Joins

    /// <summary>
    /// Get the joins that are required for a particular group of criteria.
    /// </summary>
    /// <param name="criteria"></param>
    public override ActiveJoins GetJoinsForCriteria(ICriteria criteria, string? alias, bool onlyOneToOne)
    {
        try
        {
            // The join set is rooted at this criteria's table under the given alias, and both
            // passes below add to this one instance.
            ActiveJoins aJoins = new ActiveJoins(criteria.DatabaseTable, alias);
            // Joins are gathered first because the aggregate pass only handles criteria whose
            // tables are already the top table or an active join in this set.
            GetJoinsForCriteria(ref aJoins, criteria, alias, onlyOneToOne);
            GetAggregateTempTablesForCriteria(ref aJoins, criteria);

            return aJoins;
        }
        catch (Exception error)
        {
            LoggerHelper.HandleException(error, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Gets query temp tables for /AGGR attribute selections
    /// </summary>
    /// <param name="aJoins"></param>
    /// <param name="criteria"></param>
    protected override void GetAggregateTempTablesForCriteria(ref ActiveJoins aJoins, ICriteria criteria)
    {
        try
        {
            // The level's tag counts as None when it is absent or holds a value of another type.
            var optimisedBehaviour = CriteriaOptimisationBehaviour.None;
            if (criteria.Tag != null && criteria.Tag is CriteriaOptimisationBehaviour)
            {
                optimisedBehaviour = (CriteriaOptimisationBehaviour)criteria.Tag;
            }

            // All three conditions are needed to skip the level: a UnionOrs tag, subquery support
            // and a non-empty primary key; otherwise a union level's children are scanned like
            // those of any other level.
            if (optimisedBehaviour == CriteriaOptimisationBehaviour.UnionOrs && AreSubQueriesSupported &&
                !String.IsNullOrEmpty(criteria.DatabaseTable.PrimaryKey))
            {
                // We don't need to process aggregates in this scope, this will be handled by the subquery queries.
                return;
            }

            foreach (CriterionAssociation critAssoc in criteria)
            {
                // Same-table subqueries get no aggregate temp tables at this level.
                if (critAssoc.Criterion == null || critAssoc.IsSameTableSubQuery())
                {
                    continue;
                }

                // The alias comes from the join set: the top table's alias, or the alias of an
                // active join on the child's table; a table in neither place is skipped, so its
                // aggregates are not handled here.
                bool inInitialQueryJoin = false;
                string tableAlias = string.Empty;
                if (aJoins.isTopTable(critAssoc.Criterion.DatabaseTable))
                {
                    tableAlias = aJoins.TopTableAlias;
                    inInitialQueryJoin = true;
                }
                else if (aJoins.ExistsByTable(critAssoc.Criterion.DatabaseTable.TableName))
                {
                    var join = aJoins.GetActiveJoinByTable(critAssoc.Criterion.DatabaseTable.TableName);
                    if (join != null)
                    {
                        tableAlias = join.Alias;
                        inInitialQueryJoin = true;
                    }
                }

                if (!inInitialQueryJoin)
                {
                    continue;
                }

                if (critAssoc.Criterion is ICriteria subCriteria)
                {
                    // Nested criteria recurse with the same join set, and each of their children
                    // looks up its own table alias again.
                    GetAggregateTempTablesForCriteria(ref aJoins, subCriteria);
                }
                else
                {
                    var criterion = critAssoc.Criterion;
                    var isOverridden = false;
                    // The override call returns the same object when there is nothing to override;
                    // a different object counts as overridden, and its override list is cleared
                    // before its aggregate attributes are read.
                    var overridden = criterion.ApplyAggregageFilterOverrides();
                    if (!ReferenceEquals(overridden, criterion))
                    {
                        isOverridden = true;
                        overridden.AggregateFilterOverrides.Clear();
                        criterion = overridden;
                    }

                    // This critrion could having /AGGR attributes, and we need to create a SelectTempTable if so. 
                    foreach (var attrAggregate in criterion.GetAggregateAttributes())
                    {                    
                        // Is the criterion already in the AJoins
                        if (isOverridden || !aJoins.SelectTempTables.Where(aggrTT => aggrTT.AttributeID == attrAggregate.ID && !aggrTT.HasFilterOverride).Any())
                        {                        
                            // Temp tables are shared per attribute: a plain aggregate is added
                            // only if no plain temp table with the same attribute ID exists yet,
                            // while an overridden one always gets its own. Example: two plain
                            // criteria on one /AGGR attribute give one temp table, and a third
                            // with a filter override adds a second.
                            string tempTableName;
                            
                            // TranslateAggregate supplies the temp table name. It is used as the
                            // alias and as the prefix of the select column, e.g. temp "T1" gives
                            // "T1." followed by the NORTALIAAggregate identifier.
                            string joinQuery = this.TranslateAggregate(attrAggregate, tableAlias, false, false, out tempTableName);
                        
                            // CriterionID records the child's criterion ID even when an overridden
                            // object supplied the attributes, and HasFilterOverride keeps this
                            // entry out of the sharing check for later plain aggregates.
                            var aggrTempTable = new SelectTempTable
                            {
                                AttributeID = attrAggregate.ID,
                                Alias = tempTableName,
                                JoinQuery = joinQuery,
                                SelectQuery = String.Format("{0}.{1}", tempTableName,
                                    GetDatabaseObjectIndentifier("NORTALIAAggregate")),
                                CriterionID = critAssoc.Criterion.ID,
                                HasFilterOverride = isOverridden,
                            };

                            aJoins.SelectTempTables.Add(aggrTempTable);
                        }
                    }                      
                }
            }            
        }
        catch (Exception error)
        {
            LoggerHelper.HandleException(error, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Get the joins for a criteria, with allowances for aliasing the tables.
    /// </summary>
    /// <param name="aJoins">The active joins to modify.</param>
    /// <param name="criteria">The criteria to search.</param>
    /// <param name="alias">The criteria's alias, if this is a branch level.</param>
    /// <param name="onlyOneToOne">True if we should only include left-joins for only one-to-one relationships.</param>
    protected void GetJoinsForCriteria(ref ActiveJoins aJoins, ICriteria criteria, string? alias, bool onlyOneToOne)
    {
        try
        {
            // With subquery support, a level tagged with any behaviour other than None or
            // ApplyAsInner has already been rolled up by Optimise and adds no joins.
            if (AreSubQueriesSupported && criteria.Tag != null && criteria.Tag is CriteriaOptimisationBehaviour
                && (CriteriaOptimisationBehaviour)criteria.Tag != CriteriaOptimisationBehaviour.None
                && (CriteriaOptimisationBehaviour)criteria.Tag !=
                CriteriaOptimisationBehaviour.ApplyAsInner)
            {
                return; // This criteria has been rolled up, don't check it again.    
            }

            // Pre-scan: the first nested criteria that is excluded, joined by Or, or tagged
            // ExcludeOrs or UnionOrs ends the whole method, so no child of this level gets joins,
            // not even earlier plain ones.
            foreach (CriterionAssociation critAssoc in criteria)
            {
                if (critAssoc.Criterion != null)
                {
                    if (critAssoc.Criterion is ICriteria subCriteria)
                    {
                        if (critAssoc.InclusionRule == InclusionRule.Exclude || critAssoc.AndOr == AndOr.Or)
                        {
                            return; // this is a rejoin. We need a whole new record set.
                        }

                        if (subCriteria.Tag != null)
                        {
                            object cotag = subCriteria.Tag;
                            if (cotag is CriteriaOptimisationBehaviour)
                            {
                                CriteriaOptimisationBehaviour behaviour = (CriteriaOptimisationBehaviour)cotag;

                                if (behaviour == CriteriaOptimisationBehaviour.ExcludeOrs ||
                                    behaviour == CriteriaOptimisationBehaviour.UnionOrs)
                                {
                                    return;
                                    // these criteria can't be combined with others.
                                }
                            }
                        }
                    }
                }
            }



            // classCount is filled by AnalyzeJoinCombinations and read below per primary table
            // name; a missing table counts as 1, and a count of 2 or more stops inline joining.
            Dictionary<string, int> classCount = new Dictionary<string, int>();

            this.AnalyzeJoinCombinations(criteria, classCount, onlyOneToOne);

            foreach (CriterionAssociation critAssoc in criteria)
            {
                if (critAssoc.Criterion != null)
                {
                    // Children on another table need a join path from this level's table;
                    // same-table children are handled in the branches further down.
                    if (critAssoc.Criterion.DatabaseTable.TableName != criteria.DatabaseTable.TableName)
                    {
                        var joinToComponentFromCriteria = critAssoc.GetJoin(this._JoinList);
                        // primaryTable is the table that GetFirstTableInJoin picks for the join
                        // path from this level towards the child's table, and its count decides
                        // whether an inline join is allowed.
                        var primaryTable =
                            this.GetFirstTableInJoin(criteria, critAssoc.Criterion.DatabaseTable,
                                joinToComponentFromCriteria);
                        int primaryTableCount = 1;

                        if (classCount.ContainsKey(primaryTable.TableName))
                        {
                            primaryTableCount = classCount[primaryTable.TableName];
                        }

                        // A nested criteria carrying any tag other than None is never joined
                        // inline here.
                        bool isTaggedCriteria = false;

                        if (critAssoc.Criterion is ICriteria subCriterion)
                        {
                            object tag = subCriterion.Tag;
                            if (tag is CriteriaOptimisationBehaviour behaviourTag)
                            {
                                if (behaviourTag != CriteriaOptimisationBehaviour.None)
                                {
                                    isTaggedCriteria = true;
                                }
                            }
                        }

                        bool isJoined = false;

                        // We only need to examine the joins for criteria on secondary tables.
                        // We are trying to join all the tables here. 
                        if (critAssoc.InclusionRule == InclusionRule.Include && critAssoc.AndOr == AndOr.And &&
                            primaryTableCount < 2 && !isTaggedCriteria)
                        {
                            // Inline joins need an Include, And child whose primary table count is
                            // below 2 and which is not tagged; with onlyOneToOne set, the join
                            // must also be one-to-one relative to this level's table.
                            bool isOneToOneRelative = (this.GetRelativeCardinality(joinToComponentFromCriteria, criteria.DatabaseTable) == JoinCardinality.OneToOne);

                            if (isOneToOneRelative || !onlyOneToOne)
                            {
                                // AddActiveJoins returns the alias given to the child's table, and
                                // a nested criteria's own joins are added under that alias so they
                                // attach to the joined table rather than to this level.
                                string newAlias = this.AddActiveJoins(ref aJoins, joinToComponentFromCriteria,
                                    criteria.DatabaseTable, alias, critAssoc.Criterion.DatabaseTable, false);

                                if (critAssoc.Criterion is ICriteria)
                                {
                                    AddJoinsForSubCriteria(aJoins, (ICriteria)critAssoc.Criterion, newAlias,
                                        onlyOneToOne, classCount);
                                }

                                isJoined = true;
                            }
                        }

                        // Without subquery support, a child that could not be joined inline is
                        // reached through a temp table join whose ID is stored on the association;
                        // with subquery support nothing is added for it here.
                        if (!isJoined && !AreSubQueriesSupported)
                        {
                            // anyNots is passed to AddTempTableJoin; it stays true unless the
                            // child is tagged ApplyAsInner or this level is tagged ExcludeOrs.
                            bool anyNots = true;

                            if (critAssoc.Criterion is ICriteria innerCriteria && innerCriteria.Tag != null &&
                                innerCriteria.Tag is CriteriaOptimisationBehaviour
                                innerTag &&
                                innerTag == CriteriaOptimisationBehaviour.ApplyAsInner)
                            {
                                // The ApplyAsInner tag is consumed by resetting it to None on the
                                // child, so any later pass over the same tree sees that child
                                // untagged.
                                innerCriteria.Tag = CriteriaOptimisationBehaviour.None;
                                // otherwise we can get a situation where there are more sub-not-or's than tabs in the SQL statement.
                                anyNots = false;
                            }

                            if (anyNots)
                            {
                                var tag = criteria.Tag;
                                if (tag is CriteriaOptimisationBehaviour criteriaTag)
                                {
                                    if (criteriaTag == CriteriaOptimisationBehaviour.ExcludeOrs)
                                    {
                                        // none of the sub-nots/ors will have sqlcriterion set to true, but we don't want them
                                        // to include key filters.
                                        anyNots = false;
                                    }
                                }
                            }

                            // Otherwise join these tables in a temporary table.
                            critAssoc.TempJoinID = this.AddTempTableJoin(ref aJoins, joinToComponentFromCriteria,
                                criteria.DatabaseTable, alias, critAssoc.Criterion, anyNots);
                        }

                        // Otherwise do nothing, the join will either be processed when we go through this criterion, or it's a subclass or subselect.
                    }
                    // these function identically for subqueries, it doesn't really matter.
                    else if (!AreSubQueriesSupported && critAssoc.IsSameTableSubQuery())
                    {
                        // Without subquery support, a same-table subquery also gets a temp table
                        // join, always with anyNots true, and its ID is kept on the association.
                        critAssoc.TempJoinID = this.AddTempTableJoin(ref aJoins,
                            critAssoc.GetJoin(this._JoinList), criteria.DatabaseTable, alias, critAssoc.Criterion,
                            true);
                    }
                    else
                    {
                        // Without subquery support, an exists check is joined through a temp table
                        // from this level's table to the exists table, built from an empty,
                        // unnamed CriteriaList on that table.
                        if (!AreSubQueriesSupported && critAssoc.Criterion is CriterionExists existsCriterion)
                        {
                            // If the database doesn't support subqueries, we'll need to do a left join with a manually created temp table.
                            critAssoc.TempJoinID = this.AddTempTableJoin(ref aJoins,
                                this._JoinList.GetJoin(criteria.DatabaseTable.DatabaseID,
                                    criteria.DatabaseTable.TableName,
                                    existsCriterion.AttributeExists.ExistsInTable.TableName),
                                criteria.DatabaseTable, alias,
                                new CriteriaList("", existsCriterion.AttributeExists.ExistsInTable), true);
                        }
                        else if (critAssoc.Criterion is ICriteria subCriteria)
                        {
                            // A nested criteria containing sub-nots or ors is skipped with
                            // continue, which also skips the additional-table join below for that
                            // child.
                            if (subCriteria.ContainsAnySubNotsOrs)
                            {
                                continue;
                            }

                            // Other same-table nested criteria add their joins under this level's
                            // alias, since they share its table.
                            AddJoinsForSubCriteria(aJoins, subCriteria, alias, onlyOneToOne, classCount);
                        }
                    }

                    // A criterion may reference a second table; when it differs from this level's
                    // table it is joined by the count and cardinality rules above, but tags are
                    // not checked, no temp table is used, and the returned alias is not used.
                    if (critAssoc.Criterion.AdditionalTableReference != null &&
                        critAssoc.Criterion.AdditionalTableReference.TableName != criteria.DatabaseTable.TableName)
                    {
                        var additionalJoinToComponentFromCriteria = _JoinList.GetJoin(criteria.DatabaseID,
                            criteria.DatabaseTable.TableName, critAssoc.Criterion.AdditionalTableReference.TableName);
                        var additionalPrimaryTable =
                            this.GetFirstTableInJoin(criteria, critAssoc.Criterion.AdditionalTableReference,
                                additionalJoinToComponentFromCriteria);
                        int additionalPrimaryTableCount = 1;

                        if (classCount.ContainsKey(additionalPrimaryTable.TableName))
                        {
                            additionalPrimaryTableCount = classCount[additionalPrimaryTable.TableName];
                        }

                        // We only need to examine the joins for criteria on secondary tables.
                        // We are trying to join all the tables here. 
                        if (critAssoc.InclusionRule == InclusionRule.Include && critAssoc.AndOr == AndOr.And
                                                                             && additionalPrimaryTableCount < 2)
                        {
                            bool isOneToOneRelative = (this.GetRelativeCardinality(additionalJoinToComponentFromCriteria, criteria.DatabaseTable) == JoinCardinality.OneToOne);
                            
                            if (isOneToOneRelative || !onlyOneToOne)
                            {
                                this.AddActiveJoins(ref aJoins, additionalJoinToComponentFromCriteria,
                                    criteria.DatabaseTable, alias, critAssoc.Criterion.AdditionalTableReference, false);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception error)
        {
            LoggerHelper.HandleException(error, "Business Error");
            throw;
        }
    }

    #endregion

    #region Translators

    /// <summary>
    /// Translate a criteria into SQL format.
    /// </summary>
    /// <param name="criteriaAssociation"></param>
    /// <param name="alias"></param>
    /// <param name="isUnderNot"></param>
    /// <param name="aJoins">The available joins.</param>
    /// <returns></returns>
    protected virtual string TranslateCriterion_Criteria(CriterionAssociation criteriaAssociation,
        string? alias,
        bool isUnderNot, ActiveJoins aJoins, bool applyNoLock)
    {
        try
        {
            ICriteria sourceCriteria = (ICriteria)criteriaAssociation.Criterion;
            string workingQuery = "";
            CriteriaOptimisationBehaviour optimisationBehaviour = CriteriaOptimisationBehaviour.None;

            // An Exclude association flips isUnderNot so nested excludes cancel out: Exclude under
            // no Not gives true, and Exclude under a Not gives false; Include leaves the passed
            // value.
            if (criteriaAssociation.InclusionRule == InclusionRule.Exclude && isUnderNot == false)
            {
                isUnderNot = true;
            }
            else if (criteriaAssociation.InclusionRule == InclusionRule.Exclude && isUnderNot)
            {
                isUnderNot = false;
            }

            // The behaviour tag left by Optimise picks the translation; an untagged level takes
            // the default AND path.
            if (sourceCriteria.Tag != null)
            {
                if (sourceCriteria.Tag is CriteriaOptimisationBehaviour passedBehaviour)
                {
                    optimisationBehaviour = passedBehaviour;
                }
            }

            switch (optimisationBehaviour)
            {
                case CriteriaOptimisationBehaviour.UnionOrs:
                {
                    // Union levels are passed whole to the union translator with the already
                    // adjusted isUnderNot.
                    workingQuery = TranslateCriterion_UnionOrs(criteriaAssociation, alias, isUnderNot,
                        aJoins, applyNoLock);

                    break;
                }
                case CriteriaOptimisationBehaviour.ExcludeOrs:
                {
                    // An Include association tagged ExcludeOrs is translated as negated, and the
                    // association is switched to Exclude before delegating; that change stays on
                    // the association after the call.
                    if (criteriaAssociation.InclusionRule == InclusionRule.Include)
                    {
                        isUnderNot = true;
                    }

                    criteriaAssociation.InclusionRule = InclusionRule.Exclude;

                    workingQuery = TranslateCriterion_ExcludeORs(criteriaAssociation, alias, isUnderNot,
                        aJoins, applyNoLock);

                    break;
                }
                default:
                {
                    // Each child is translated with this level as its source, and non-empty
                    // fragments are joined with " AND ". Example: "a = 1", "" and "b = 2" give "a
                    // = 1 AND b = 2"; with no non-empty fragment the result is an empty string.
                    foreach (CriterionAssociation critAssoc in sourceCriteria)
                    {
                        string thisQuery = TranslateCriterion(sourceCriteria, critAssoc, alias, isUnderNot,
                            aJoins, applyNoLock);
                        if (workingQuery != "" && thisQuery != "") 
                            workingQuery += " AND ";
                        if (thisQuery != "") workingQuery += thisQuery;
                    }
                    
                    break;
                }
            }

            return workingQuery;
        }
        catch (Exception error)
        {
            LoggerHelper.HandleException(error, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Translate a criteria into SQL format.
    /// </summary>
    /// <param name="critAssoc">The criteria to translate.</param>
    /// <param name="criterionAlias">The criterions alias.</param>
    /// <returns></returns>
    protected virtual string TranslateCriterion_NullSelection(CriterionAssociation critAssoc,
        string? criterionAlias, bool isEqualTo)
    {
        try
        {
            CriterionNullSelection criteria = (CriterionNullSelection)critAssoc.Criterion;
            // IS NULL results when Include meets isEqualTo true or Exclude meets isEqualTo false;
            // Include with false and Exclude with true give IS NOT NULL.
            if ((critAssoc.InclusionRule == InclusionRule.Include && isEqualTo) ||
                (critAssoc.InclusionRule == InclusionRule.Exclude && !(isEqualTo)))
            {
                // The column name comes from the attribute under the given alias, formatted by
                // this generator.
                return criteria.Attribute.DatabaseName(criterionAlias, this) + " IS NULL";
            }
            else
            {
                return criteria.Attribute.DatabaseName(criterionAlias, this) + " IS NOT NULL";
            }
        }
        catch (Exception error)
        {
            LoggerHelper.HandleException(error, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Translate a date comparison between an attribute/constant and a range of two dates.
    /// </summary>
    /// <param name="critAssoc">The criteria association</param>
    /// <param name="criterionAlias">The criterion alias.</param>
    /// <param name="isUnderNot">True if we're under an exclude.</param>
    /// <param name="aJoins">The available join paths.</param>
    /// <returns></returns>
    protected virtual string TranslateCriterion_DatePreset(CriterionAssociation critAssoc,
        string? criterionAlias,
        bool isUnderNot, ActiveJoins aJoins)
    {
        try
        {
            CriterionDateComparison criteria = (CriterionDateComparison)critAssoc.Criterion;
            string attr1 = criteria.Attribute.DatabaseName(criterionAlias, this);

            // The preset timespan is resolved to concrete start and end dates, taking
            // TimezoneOverride into account.
            PresetTimespanRange dr = QueryGeneratorHelper.GetPresetDateRange(criteria.DynamicTimespan,
                TimezoneOverride);
            // A failure is logged, with its message when one is present, but not thrown;
            // translation goes on with the dates the returned range holds.
            if (dr.Error != null)
            {
                if (!String.IsNullOrEmpty(dr.ErrorMessage))
                {
                    LoggerHelper.Log(dr.ErrorMessage, TraceEventType.Error, "Business Error");
                }

                LoggerHelper.HandleException(dr.Error, "Business Error");
            }

            // The range criterion is set on a copy of the association, so the original association
            // keeps its date-preset criterion.
            CriterionAssociation newAssociation = critAssoc.Copy();
            // Date columns compare against Date constants; every other column type compares
            // against DateTime constants.
            ColumnDataType targetType = (criteria.Attribute.DataType == ColumnDataType.Date)
                ? ColumnDataType.Date
                : ColumnDataType.DateTime;
            // The range includes its start and excludes its end, so a column value equal to
            // EndDate falls outside the preset.
            CriterionAttributeInRange rangeCriterion = new CriterionAttributeInRange(criteria.Attribute,
                new AttributeConstant(dr.StartDate, targetType),
                new AttributeConstant(dr.EndDate, targetType))
            {
                InclusiveMode = CriterionAttributeInRange.eInclusiveMode.IncludeLowerExcludeHigher
            };
            newAssociation.Criterion = rangeCriterion;

            return TranslateCriterion_InRange(newAssociation, criterionAlias, isUnderNot, aJoins);
        }
        catch (Exception error)
        {
            LoggerHelper.HandleException(error, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Translate a date comparison between an attribute/constant and a range of two dates.
    /// </summary>
    /// <param name="critAssoc">The criteria association</param>
    /// <param name="criterionAlias">The criterion alias.</param>
    /// <param name="isUnderNot">True if we're under an exclude.</param>
    /// <param name="aJoins">The available join paths.</param>
    /// <returns></returns>
    protected virtual string TranslateCriterion_InRelativeDateRange(CriterionAssociation critAssoc,
        string? criterionAlias,
        bool isUnderNot, ActiveJoins aJoins)
    {
        try
        {
            CriterionRelativeDateRange criteria = (CriterionRelativeDateRange)critAssoc.Criterion;
            // Date columns get Date bounds and every other type gets DateTime bounds, as in the
            // preset translation.
            ColumnDataType targetType = (criteria.Attribute.DataType == ColumnDataType.Date)
                ? ColumnDataType.Date
                : ColumnDataType.DateTime;
            IAttribute? lowerDate = null;
            // Each bound is based on the current time: Now uses it directly, BeforeNow subtracts
            // and AfterNow adds the given number of date parts through GetDateAddFunction.
            // Example: BeforeNow with 7 day intervals gives a date-add of -7 days from now. Any
            // other operator leaves the bound null.
            switch (criteria.LowerOperator)
            {
                case RelativeDateRangeOperator.Now:
                {
                    // CurrentDateConstant marks the constant as the current date; ConstantDataType
                    // is set only on plain Now bounds.
                    lowerDate = new AttributeConstant(DateTime.Now, targetType)
                    {
                        CurrentDateConstant = true,
                        ConstantDataType = targetType
                    };
                    break;
                }
                case RelativeDateRangeOperator.BeforeNow:
                {
                    lowerDate = this.GetDateAddFunction(
                        new AttributeConstant(DateTime.Now, targetType) { CurrentDateConstant = true },
                        criteria.LowerDatePart, -1 * criteria.LowerNumberOfIntervals, criteria.Attribute.DataType);
                    break;
                }
                case RelativeDateRangeOperator.AfterNow:
                {
                    lowerDate = this.GetDateAddFunction(
                        new AttributeConstant(DateTime.Now, targetType) { CurrentDateConstant = true },
                        criteria.LowerDatePart, criteria.LowerNumberOfIntervals, criteria.Attribute.DataType);
                    break;
                }
            }

            IAttribute? upperDate = null;
            // The upper bound follows the same rules as the lower bound, using the Upper operator,
            // date part and interval count.
            switch (criteria.UpperOperator)
            {
                case RelativeDateRangeOperator.Now:
                {
                    upperDate = new AttributeConstant(DateTime.Now, targetType)
                    {
                        CurrentDateConstant = true,
                        ConstantDataType = targetType
                    };
                    break;
                }
                case RelativeDateRangeOperator.BeforeNow:
                {
                    upperDate = this.GetDateAddFunction(
                        new AttributeConstant(DateTime.Now, targetType) { CurrentDateConstant = true },
                        criteria.UpperDatePart, -1 * criteria.UpperNumberOfIntervals, criteria.Attribute.DataType);
                    break;
                }
                case RelativeDateRangeOperator.AfterNow:
                {
                    upperDate = this.GetDateAddFunction(
                        new AttributeConstant(DateTime.Now, targetType) { CurrentDateConstant = true },
                        criteria.UpperDatePart, criteria.UpperNumberOfIntervals, criteria.Attribute.DataType);
                    break;
                }
            }

            // Both bounds are built before the NoLimit checks, and the replacement criterion is
            // set on a copy of the association.
            CriterionAssociation newAssociation = critAssoc.Copy();

            if (criteria.LowerOperator == RelativeDateRangeOperator.NoLimit &&
                criteria.UpperOperator == RelativeDateRangeOperator.NoLimit)
            {
                // With both ends open there would be no condition at all, so this combination is
                // rejected.
                throw QueryComponentException.BothRangeOperatorsAreSetToNoLimit();
            }
            else if (criteria.LowerOperator == RelativeDateRangeOperator.NoLimit)
            {
                // An open lower bound becomes column <= upper, so a null lower bound is never
                // used.
                newAssociation.Criterion = new CriterionAttributeComparison(criteria.Attribute,
                    upperDate, CriterionOperator.LessThanEqualTo);

                return TranslateCriterion_AttributeComparison(newAssociation, criterionAlias, isUnderNot, aJoins);
            }
            else if (criteria.UpperOperator == RelativeDateRangeOperator.NoLimit)
            {
                // An open upper bound becomes column >= lower, so a null upper bound is never
                // used.
                newAssociation.Criterion = new CriterionAttributeComparison(criteria.Attribute,
                    lowerDate, CriterionOperator.GreaterThanEqualTo);

                return TranslateCriterion_AttributeComparison(newAssociation, criterionAlias, isUnderNot, aJoins);
            }
            else
            {
                // With both bounds set the range is lower <= column <= upper, including both ends,
                // unlike the date preset range that excludes its end.
                CriterionAttributeInRange rangeCriterion = new CriterionAttributeInRange(criteria.Attribute,
                    lowerDate, upperDate)
                {
                    InclusiveMode = CriterionAttributeInRange.eInclusiveMode.IncludeLowerAndHigher
                };
                newAssociation.Criterion = rangeCriterion;

                return TranslateCriterion_InRange(newAssociation, criterionAlias, isUnderNot, aJoins);
            }
        }
        catch (Exception error)
        {
            LoggerHelper.HandleException(error, "Business Error");
            throw;
        }
    }

    #endregion
}
