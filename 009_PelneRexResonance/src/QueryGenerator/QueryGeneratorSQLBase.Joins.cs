using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.QueryGenerator;

/// <summary>
/// The joins, optimisation roll-up and T-SQL keyword lists of the SQL generators: how a criteria
/// tree is joined into one FROM clause (ActiveJoins), and how a group of criteria between ORs is
/// rolled up before translation.
/// </summary>
public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
{
    #region T-SQL keyword lists

    /// <summary>The DATEPART/DATEADD date parts of T-SQL: keyword and display name.</summary>
    private static readonly List<(string, string)> _tsqlDateParts = new List<(string, string)>
    {
        ("year", "Year"),
        ("quarter", "Quarter"),
        ("month", "Month"),
        ("dayofyear", "Day of year"),
        ("day", "Day"),
        ("week", "Week"),
        ("weekday", "Weekday"),
        ("hour", "Hour"),
        ("minute", "Minute"),
        ("second", "Second"),
        ("millisecond", "Millisecond"),
        ("microsecond", "Microsecond"),
        ("nanosecond", "Nanosecond"),
        ("tzoffset", "Time zone offset"),
        ("iso_week", "ISO week"),
    };

    /// <summary>Date parts that DATEDIFF does not take.</summary>
    private static readonly List<string> _tsqlDateDiffExcludedParts = new List<string> { "weekday", "tzoffset", "iso_week" };

    /// <summary>The CONVERT date styles of T-SQL: style code and the format it writes.</summary>
    private static readonly List<(string, string)> _tsqlConvertDateStyles = new List<(string, string)>
    {
        ("100", "mon dd yyyy hh:miAM"),
        ("101", "mm/dd/yyyy"),
        ("102", "yyyy.mm.dd"),
        ("103", "dd/mm/yyyy"),
        ("104", "dd.mm.yyyy"),
        ("105", "dd-mm-yyyy"),
        ("106", "dd mon yyyy"),
        ("107", "Mon dd, yyyy"),
        ("108", "hh:mi:ss"),
        ("109", "mon dd yyyy hh:mi:ss:mmmAM"),
        ("110", "mm-dd-yyyy"),
        ("111", "yyyy/mm/dd"),
        ("112", "yyyymmdd"),
        ("113", "dd mon yyyy hh:mi:ss:mmm"),
        ("114", "hh:mi:ss:mmm"),
        ("120", "yyyy-mm-dd hh:mi:ss"),
        ("121", "yyyy-mm-dd hh:mi:ss.mmm"),
        ("126", "yyyy-mm-ddThh:mi:ss.mmm"),
    };

    #endregion

    #region Where query and active joins

    /// <summary>
    /// The WHERE condition of an optimised criteria written against <paramref name="alias"/>:
    /// the criteria is translated as the top level (no parent), so criteria on tables that
    /// <paramref name="aJoins"/> already joins use those aliases and the rest become EXISTS.
    /// </summary>
    public override string GetWhereQuery(CriterionAssociation optimised, string alias, ActiveJoins aJoins, bool applyNoLock = false)
    {
        try
        {
            return TranslateCriterion(null, optimised, alias, false, aJoins, applyNoLock);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Joins <paramref name="childTable"/> to <paramref name="parentTable"/> (known by
    /// <paramref name="parentAlias"/>) along <paramref name="join"/> and returns the child's alias.
    /// A multiple join adds one active join per step, walked outward from the parent. A step
    /// already in the collection (same join name, same table) is reused with its alias. A step
    /// from a table to itself takes the parent's alias, so it adds no JOIN text.
    /// </summary>
    public override string AddActiveJoins(ref ActiveJoins activeJoins, ITableJoin join, DatabaseTable parentTable, string parentAlias, DatabaseTable childTable, bool applyAsOuterJoin)
    {
        try
        {
            List<TableJoinSimple> steps;
            if (join is TableJoinSimple simple)
            {
                steps = new List<TableJoinSimple> { simple };
            }
            else if (join is TableJoinMultiple multiple)
            {
                steps = multiple.GetJoinsInOrder(parentTable);
            }
            else
            {
                steps = new List<TableJoinSimple>();
            }

            if (steps.Count == 0)
            {
                throw QueryComponentException.ErrorFoundWithJoinBetween(parentTable?.TableName, childTable?.TableName);
            }

            DatabaseTable currentTable = parentTable;
            string currentAlias = parentAlias;
            for (int i = 0; i < steps.Count; i++)
            {
                TableJoinSimple step = steps[i];
                DatabaseTable nextTable = SameTableName(step.Table1, currentTable) ? step.Table2 : step.Table1;
                if (i == steps.Count - 1 && SameTableName(nextTable, childTable))
                {
                    // The caller's table object is kept for the last step (it may carry its own schema).
                    nextTable = childTable;
                }

                ActiveJoin? existing = activeJoins.FirstOrDefault(aj => aj.Join != null && aj.Join.Name == step.Name &&
                                                                         SameTableName(aj.Table, nextTable) &&
                                                                         SameTableName(aj.Parent, currentTable));
                if (existing != null)
                {
                    currentAlias = existing.Alias;
                }
                else
                {
                    string alias = SameTableName(nextTable, currentTable) ? currentAlias : GetNextAlias();
                    activeJoins.Add(new ActiveJoin
                    {
                        Table = nextTable,
                        Parent = currentTable,
                        Alias = alias,
                        JoinQuery = AndSimpleJoinsString(step, currentTable, currentAlias, nextTable, alias),
                        // Join names identify joins in the collection; a different join under a
                        // name already held (unnamed temporary joins) is kept without it.
                        Join = activeJoins.Exists(step) ? null! : step,
                        ApplyAsOuterJoin = applyAsOuterJoin,
                    });
                    currentAlias = alias;
                }

                currentTable = nextTable;
            }

            return currentAlias;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// The active joins a sampler filter is translated with: rooted at the sampler's table and
    /// alias, holding the join that brought in the filter's table (the one whose alias is
    /// <paramref name="filterAlias"/>), and sharing the sampler's aggregate temp tables and join
    /// overrides. Aggregates of the filter are added to those shared temp tables, so they are
    /// written in the sampler's FROM clause.
    /// </summary>
    protected ActiveJoins GetSamplerFilterJoins(ICriteria filter, string filterAlias, ActiveJoins samplerJoins, DatabaseTable topTable, string topAlias)
    {
        try
        {
            ActiveJoins filterJoins = new ActiveJoins(topTable, topAlias)
            {
                SelectTempTables = samplerJoins.SelectTempTables,
                JoinOverrides = samplerJoins.JoinOverrides,
                UseJoinSubQuery = samplerJoins.UseJoinSubQuery,
            };

            if (filterAlias != topAlias)
            {
                ActiveJoin? filterTableJoin = samplerJoins.FirstOrDefault(aj => aj.Alias == filterAlias && !aj.IsTempTableJoin &&
                                                                               SameTableName(aj.Table, filter.DatabaseTable));
                if (filterTableJoin != null)
                {
                    filterJoins.Add(filterTableJoin.Clone());
                }
            }

            GetAggregateTempTablesForCriteria(ref filterJoins, filter);
            return filterJoins;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// The first table reached from the criteria's table on the way to <paramref name="table"/>:
    /// the table itself for a simple join (or none), the far side of the first step for a
    /// multiple join.
    /// </summary>
    protected DatabaseTable GetFirstTableInJoin(ICriteria criteria, DatabaseTable table, ITableJoin? join)
    {
        if (join is TableJoinMultiple multiple)
        {
            TableJoinSimple? first = multiple.GetJoinsInOrder(criteria.DatabaseTable).FirstOrDefault();
            if (first != null)
            {
                return SameTableName(first.Table1, criteria.DatabaseTable) ? first.Table2 : first.Table1;
            }
        }

        return table;
    }

    /// <summary>
    /// Counts, per first table reached (see <see cref="GetFirstTableInJoin"/>), the criteria of
    /// this level that would be joined directly through a join that is not one-to-one. Two such
    /// criteria through one table must not share one joined row, so a count of two or more keeps
    /// them out of the FROM clause (each is then written as its own EXISTS). With
    /// <paramref name="onlyOneToOne"/> set only one-to-one joins are made, so nothing is counted.
    /// </summary>
    protected void AnalyzeJoinCombinations(ICriteria criteria, Dictionary<string, int> classCount, bool onlyOneToOne)
    {
        if (onlyOneToOne)
        {
            return;
        }

        foreach (CriterionAssociation critAssoc in criteria)
        {
            if (critAssoc.Criterion == null || critAssoc.InclusionRule != InclusionRule.Include ||
                critAssoc.AndOr != AndOr.And || SameTableName(critAssoc.Criterion.DatabaseTable, criteria.DatabaseTable))
            {
                continue;
            }

            ITableJoin? join = critAssoc.GetJoin(_JoinList);
            if (join == null || GetRelativeCardinality(join, criteria.DatabaseTable) == JoinCardinality.OneToOne)
            {
                continue;
            }

            string tableName = GetFirstTableInJoin(criteria, critAssoc.Criterion.DatabaseTable, join).TableName;
            classCount[tableName] = classCount.TryGetValue(tableName, out int count) ? count + 1 : 1;
        }
    }

    /// <summary>
    /// Joins the tables of a sub criteria's children into <paramref name="aJoins"/>, hanging them
    /// off the sub criteria's table at <paramref name="alias"/>, with the same rules as the top
    /// level: included, AND-ed, untagged children whose first table is counted less than twice,
    /// and (with <paramref name="onlyOneToOne"/>) only one-to-one joins. A level with an OR adds
    /// nothing, as an inner join would drop the rows of the other branch.
    /// </summary>
    protected void AddJoinsForSubCriteria(ActiveJoins aJoins, ICriteria subCriteria, string alias, bool onlyOneToOne, Dictionary<string, int> classCount)
    {
        try
        {
            if (subCriteria.Any(a => a.AndOr == AndOr.Or && a.Order > 0))
            {
                return;
            }

            AnalyzeJoinCombinations(subCriteria, classCount, onlyOneToOne);

            foreach (CriterionAssociation critAssoc in subCriteria)
            {
                if (critAssoc.Criterion == null || SameTableName(critAssoc.Criterion.DatabaseTable, subCriteria.DatabaseTable) ||
                    critAssoc.InclusionRule != InclusionRule.Include || critAssoc.AndOr != AndOr.And)
                {
                    continue;
                }

                if (critAssoc.Criterion is ICriteria tagged && tagged.Tag is CriteriaOptimisationBehaviour behaviour &&
                    behaviour != CriteriaOptimisationBehaviour.None)
                {
                    continue;
                }

                ITableJoin? join = critAssoc.GetJoin(_JoinList);
                if (join == null)
                {
                    continue;
                }

                string firstTable = GetFirstTableInJoin(subCriteria, critAssoc.Criterion.DatabaseTable, join).TableName;
                if (classCount.TryGetValue(firstTable, out int count) && count >= 2)
                {
                    continue;
                }

                if (onlyOneToOne && GetRelativeCardinality(join, subCriteria.DatabaseTable) != JoinCardinality.OneToOne)
                {
                    continue;
                }

                string childAlias = AddActiveJoins(ref aJoins, join, subCriteria.DatabaseTable, alias, critAssoc.Criterion.DatabaseTable, false);
                if (critAssoc.Criterion is ICriteria childCriteria)
                {
                    AddJoinsForSubCriteria(aJoins, childCriteria, childAlias, onlyOneToOne, classCount);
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
    /// For databases without sub queries: joins the keys of the rows that meet
    /// <paramref name="criterion"/> as a derived table, LEFT JOINed to the parent table on the
    /// first step of <paramref name="join"/>. The derived table selects those keys and a marker
    /// column NORTALIA_TTJ (1), so TranslateCriterion tests the criterion as
    /// "alias.NORTALIA_TTJ IS [NOT] NULL". Returns the ID of the new active join, which the
    /// association keeps as its TempJoinID. <paramref name="anyNots"/> is false for a child that
    /// is applied as an inner criteria and under an ExcludeOrs level; the derived table is the
    /// same either way, as the test on the marker decides inclusion.
    /// </summary>
    protected Guid? AddTempTableJoin(ref ActiveJoins aJoins, ITableJoin? join, DatabaseTable parentTable, string? alias, ICriterion criterion, bool anyNots)
    {
        try
        {
            TableJoinSimple? firstStep = join as TableJoinSimple;
            if (join is TableJoinMultiple multiple)
            {
                firstStep = multiple.GetJoinsInOrder(parentTable).FirstOrDefault();
            }

            string tempAlias = GetNextAlias();
            string innerAlias = GetNextAlias();
            DatabaseTable keyTable;
            List<(DatabaseColumn parentKey, DatabaseColumn keyColumn)> keys = new List<(DatabaseColumn, DatabaseColumn)>();

            if (firstStep == null || SameTableName(criterion.DatabaseTable, parentTable))
            {
                // A criterion on the parent's own table is keyed on the table's primary key.
                DatabaseColumn? primaryKey = parentTable.PrimaryKeyColumn;
                if (primaryKey == null && !string.IsNullOrWhiteSpace(parentTable.PrimaryKey))
                {
                    primaryKey = new DatabaseColumn { ColumnName = parentTable.PrimaryKey, DatabaseTable = parentTable };
                }
                if (primaryKey == null)
                {
                    throw QueryComponentUserException.Table0RequiresPrimaryKeyToBeConfigured(parentTable.TableName);
                }
                keyTable = parentTable;
                keys.Add((primaryKey, primaryKey));
            }
            else
            {
                bool parentIsTable1 = SameTableName(firstStep.Table1, parentTable);
                keyTable = parentIsTable1 ? firstStep.Table2 : firstStep.Table1;
                foreach (JoinKeyPair pair in firstStep.JoinKeyPairs)
                {
                    keys.Add(parentIsTable1 ? (pair.JoinKey1!, pair.JoinKey2!) : (pair.JoinKey2!, pair.JoinKey1!));
                }
            }

            // The rows of the key table that meet the criterion, written as their own query.
            CriteriaList inner = new CriteriaList("", keyTable);
            inner.Add(new CriterionAssociation(criterion));
            ActiveJoins innerJoins = GetJoinsForCriteria(inner, innerAlias, true);
            string where = GetWhereQuery(Optimise(new CriterionAssociation(inner)), innerAlias, innerJoins, false);

            string selectKeys = string.Join(", ", keys.Select(k => innerAlias + "." + k.keyColumn.ShortDBName(this)));
            string tempTableQuery = string.Format("(SELECT DISTINCT {0}, 1 AS {1} FROM {2}{3})",
                selectKeys,
                GetDatabaseObjectIndentifier("NORTALIA_TTJ"),
                innerJoins.GetFullJoinQuery(this, keyTable, innerAlias),
                string.IsNullOrEmpty(where) ? string.Empty : " WHERE " + where);
            string joinQuery = string.Join(" AND ", keys.Select(k =>
                string.Format("{0}.{1} = {2}.{3}", alias, k.parentKey.ShortDBName(this), tempAlias, k.keyColumn.ShortDBName(this))));

            ActiveJoin tempJoin = new ActiveJoin
            {
                Table = keyTable,
                Parent = parentTable,
                Alias = tempAlias,
                JoinQuery = joinQuery,
                IsTempTableJoin = true,
                TempTableQuery = tempTableQuery,
                ApplyAsOuterJoin = true,
            };
            aJoins.Add(tempJoin);
            return tempJoin.JoinID;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #endregion

    #region Optimise roll-up

    /// <summary>
    /// Rolls up one group of an optimised level (the children between two ORs) into a criteria
    /// list on the level's table. <paramref name="optimisations"/> are kept as they are. Each
    /// group of <paramref name="sameTableExcludes"/> (by table) and <paramref name="otherTableExcludes"/>
    /// (by first join step) with two or more excluded criteria on one table is written once, as
    /// NOT (A OR B): a list on that table tagged ExcludeOrs, excluded, holding the criteria as
    /// included. A lone exclude, or a group whose criteria sit on different tables or carry their
    /// own join override or sub query key, is kept as it is. The order of the children is kept;
    /// a group takes the place of its first member. Every child is AND-ed within the group.
    /// </summary>
    protected CriteriaList OptimisationRollup(CriterionAssociation optimisedAssociation, List<Guid> optimisations,
        Dictionary<string, List<Guid>> sameTableExcludes, Dictionary<string, List<Guid>> otherTableExcludes)
    {
        try
        {
            ICriteria optimisedCriteria = (ICriteria)optimisedAssociation.Criterion;
            CriteriaList rolledUp = new CriteriaList(optimisedCriteria.Name, optimisedCriteria.DatabaseTable);
            List<List<Guid>> excludeGroups = sameTableExcludes.Values.Concat(otherTableExcludes.Values).ToList();

            foreach (CriterionAssociation critAssoc in optimisedCriteria)
            {
                if (optimisations.Contains(critAssoc.ID))
                {
                    rolledUp.Add(CopyAssociation(critAssoc, critAssoc.Criterion, critAssoc.InclusionRule));
                    continue;
                }

                List<Guid>? group = excludeGroups.FirstOrDefault(g => g.Contains(critAssoc.ID));
                if (group == null)
                {
                    continue;
                }

                List<CriterionAssociation> members = optimisedCriteria.Where(a => group.Contains(a.ID)).ToList();
                bool canCombine = members.Count > 1 &&
                                  members.All(a => a.InclusionRule == InclusionRule.Exclude && a.TableJoinOverride == null &&
                                                   a.TreatAsSubQueryKey == null && !a.IgnoreExclude &&
                                                   SameTableName(a.Criterion.DatabaseTable, critAssoc.Criterion.DatabaseTable));
                if (!canCombine)
                {
                    rolledUp.Add(CopyAssociation(critAssoc, critAssoc.Criterion, critAssoc.InclusionRule));
                    continue;
                }

                if (members[0] != critAssoc)
                {
                    // The group was written at its first member.
                    continue;
                }

                CriteriaList excludeOrs = new CriteriaList("", critAssoc.Criterion.DatabaseTable)
                {
                    Tag = CriteriaOptimisationBehaviour.ExcludeOrs
                };
                foreach (CriterionAssociation member in members)
                {
                    excludeOrs.Add(CopyAssociation(member, member.Criterion, InclusionRule.Include));
                }
                rolledUp.Add(new CriterionAssociation(excludeOrs, AndOr.And, InclusionRule.Exclude));
            }

            return rolledUp;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    private static CriterionAssociation CopyAssociation(CriterionAssociation source, ICriterion criterion, InclusionRule inclusionRule)
    {
        return new CriterionAssociation(criterion, AndOr.And, inclusionRule)
        {
            TreatAsSubQueryKey = source.TreatAsSubQueryKey,
            TableJoinOverride = source.TableJoinOverride,
            IgnoreExclude = source.IgnoreExclude,
            TempJoinID = source.TempJoinID,
        };
    }

    private static bool SameTableName(DatabaseTable? a, DatabaseTable? b)
    {
        return a != null && b != null && string.Equals(a.TableName, b.TableName, StringComparison.OrdinalIgnoreCase);
    }

    #endregion

    #region Dialect hooks

    /// <summary>
    /// Rebuilds an audience table with the updated values instead of running UPDATE. Only a
    /// dialect whose IsSelectIntoOverUpdateSupported is true writes it.
    /// </summary>
    protected virtual void GetQueryStrings_UpdateColumnsSelectInto(List<string> queries, DatabaseTable updateTable, List<string> updateColumns, List<IAttribute> attributeValues, List<SelectionRule> filters, string preUpdateValue)
    {
        throw PelneRexException.NotSupportedException("GetQueryStrings_UpdateColumnsSelectInto");
    }

    /// <summary>Adds a sampler's unique ID column through an identity column; written by the dialects that number rows that way.</summary>
    protected virtual void GetDataSampleQueries_AddUniqueIDUsingIdentity(List<string> queries, IDataSampler sampler, string schema, string tableName)
    {
        throw PelneRexException.NotSupportedException("GetDataSampleQueries_AddUniqueIDUsingIdentity");
    }

    /// <summary>The aggregate expression cast for a function attribute of that data type; unchanged unless a dialect needs a cast.</summary>
    protected virtual string GetQueryStrings_TranslateAnalyzeDefinition_CastForOtherDataType(ColumnDataType dataType, string functionName)
    {
        return functionName;
    }

    #endregion
}
