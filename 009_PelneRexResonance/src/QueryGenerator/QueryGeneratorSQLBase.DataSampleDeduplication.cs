/*
 * Builds the SQL statement lists that remove duplicate rows from a data sample, keeping one row
 * per dedupe key. The rules are Random, the key-only rules, and ascending or descending priority
 * field. For each dedupe key the code writes the chosen row's unique ID into a temporary table. It
 * then deletes the other rows in place (GetDataSampleQueries_Deduplication with
 * AddDeleteRowsQueries) or returns a FROM clause that joins to the survivors
 * (GetDataSampleQueries_DeduplicateSample). Every statement is appended to a caller-supplied list
 * rather than run, so the order of appends is the order of execution. Helpers here also add unique
 * ID and identity columns to a SELECT list, rewrite a filter to run against a sample table, and
 * decide whether a unique ID column is needed.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;
using System.Text;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Attribute;
using System.Linq;
using PelneRex.Resonance.SelectionRules;

namespace PelneRex.Resonance.QueryGenerator
{
    public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
    {
        /// <summary>
        /// Works on a sample table that already exists. It appends the statements that add the
        /// unique ID, pick one surviving ID per dedupe key, delete every other row and drop the
        /// working tables. The list is mutated through its reference and never replaced.
        /// </summary>
        protected virtual void GetDataSampleQueries_Deduplication(ref List<string> queries, PelneRex.Resonance.DataSampler.IDataSampler sampler, string schema, String tableName)
        {
            try
            {


                // we need a unique ID throughout the sample to deduplicate over
                if (AddUniqueIDPostTableCreation)
                {
                    // Added before the early return, so the ID column exists even when no
                    // deduplication follows. Every later statement groups or joins on
                    // sampler.UniqueIDName.
                    this.GetDataSampleQueries_AddUniqueID(queries, sampler, schema, tableName);
                }

                // no deduplication required
                if (this.GetDataSampleQueries_DeduplicationRequired(sampler) == false)
                {
                    return;
                }
                // we need to identify the duplicate rows within the sample key, applying a dedupe rule to
                // determine which row survives
                var dedupeColumn = GetSamplerDedupeKey(sampler);
                var dedupeKey = dedupeColumn.ColumnName;

                var dedupeTableName = "";
                List<string> tablesToDrop = new List<string>();
                // One grouped pass: FirstWins keeps the MIN unique ID per key and every other rule
                // in this branch, Random included, keeps the MAX. Example: key K on rows with IDs
                // 3, 7 and 9 keeps 3 under FirstWins and 9 otherwise.
                if (sampler.DeduplicationRule == eDeduplicationRule.Random || sampler.DeduplicationRule.IsKeyOnlyRule())
                {

                    // The aggregate is renamed back to UniqueIDName so the temp table's ID column
                    // has the same name that the delete's EXISTS subquery matches on. The index on
                    // that column serves that lookup.
                    GetQueryStrings_CreateTableAs(queries,
                    String.Format(@"{0}, {1}", GetDatabaseObjectIndentifier(dedupeKey), RenameSelectReturnValue(String.Format(sampler.DeduplicationRule == eDeduplicationRule.FirstWins ? "MIN({0})" : "MAX({0})", GetDatabaseObjectIndentifier(sampler.UniqueIDName)), sampler.UniqueIDName)),
                        String.Format(@"{2}.{0} GROUP BY {1}", tableName, GetDatabaseObjectIndentifier(dedupeKey), GetDatabaseObjectIndentifier(schema)),
                        schema,
                        GetDataSampleQueries_GenerateTempTableName("pks"),
                        new List<DatabaseColumn>() { dedupeColumn, sampler.GetUniqueIDColumn(this) },
                        null,
                        new DatabaseIndex(sampler.UniqueIDName), out dedupeTableName);
                    // The generated name comes back through the out parameter and is kept so the
                    // table can be dropped once the delete statements no longer need it.
                    tablesToDrop.Add(dedupeTableName);
                }
                else if ((sampler.DeduplicationRule == eDeduplicationRule.AscendingPriorityField || sampler.DeduplicationRule == eDeduplicationRule.DescendingPriorityField)
                    && sampler.DeduplicationPriorityAttribute != null)
                {
                    var priorityField = sampler.DeduplicationPriorityAttribute.DatabaseColumnName;
                    var useAlias = priorityField;
                    // When the priority column is the dedupe key itself, the aggregated column
                    // would clash with the grouping column in the temp table. A "2" suffix avoids
                    // this. Example: key and priority both "CustID" gives the alias "CustID2".
                    if (priorityField == dedupeKey)
                    {
                        useAlias = priorityField + "2";
                    }
                    // The temp table's column definition is built from the priority attribute
                    // under the alias, so its type follows the source attribute.
                    var priorityColumn = sampler.DeduplicationPriorityAttribute.GetAsNewColumn(this, "Temp", useAlias);

                    string priorityAggregate = "";
                    // Descending keeps the highest priority value per key and Ascending the
                    // lowest.
                    if (sampler.DeduplicationRule == eDeduplicationRule.DescendingPriorityField)
                    {
                        priorityAggregate = "MAX";
                    }
                    else
                    {
                        priorityAggregate = "MIN";
                    }

                    // Get the lowest/highest priority value for each dedupe key
                    string priorityTempTable = "";
                    // The "pf" table holds one row per dedupe key with that key's extreme priority
                    // value.
                    GetQueryStrings_CreateTableAs(queries,
                        String.Format(@"{0}, {1}", GetDatabaseObjectIndentifier(dedupeKey), RenameSelectReturnValue(String.Format("{0}({1})", priorityAggregate, GetDatabaseObjectIndentifier(priorityField)), useAlias)),
                        String.Format(@"{2}.{0} GROUP BY {1}", tableName, GetDatabaseObjectIndentifier(dedupeKey), GetDatabaseObjectIndentifier(schema)),
                        schema,
                        GetDataSampleQueries_GenerateTempTableName("pf"),
                        new List<DatabaseColumn>() { dedupeColumn, priorityColumn },
                        null,
                        out priorityTempTable);

                    // The next statement joins the sample back to this table on key and priority
                    // value. It matches NULL to NULL explicitly, because NULL = NULL is not true
                    // in SQL, and takes the MAX unique ID among ties. Example (Ascending): rows
                    // (id 1, p 5), (id 2, p 2), (id 4, p 2) give MIN 2, so ids 2 and 4 tie and 4
                    // survives.
                    tablesToDrop.Add(priorityTempTable);

                    // Get the max unique ID that shares the lowest/highest dedupe value
                    GetQueryStrings_CreateTableAs(queries,
                        String.Format(@"a1.{0}, {1}", GetDatabaseObjectIndentifier(dedupeKey), RenameSelectReturnValue(String.Format("MAX(a1.{0})", GetDatabaseObjectIndentifier(sampler.UniqueIDName)), sampler.UniqueIDName)),
                        String.Format(@"{4}.{1} a1, {4}.{2} a2 where a1.{0} = a2.{0} AND (a1.{3} = a2.{5} OR (a1.{3} IS NULL AND a2.{5} IS NULL)) GROUP BY a1.{0}",
                            GetDatabaseObjectIndentifier(dedupeKey),
                            tableName,
                            priorityTempTable,
                            GetDatabaseObjectIndentifier(priorityField),
                            GetDatabaseObjectIndentifier(schema),
                            GetDatabaseObjectIndentifier(useAlias)),
                        schema,
                        GetDataSampleQueries_GenerateTempTableName("pks"),
                        new List<DatabaseColumn>() { dedupeColumn, sampler.GetUniqueIDColumn(this) },
                        null,
                        new DatabaseIndex(sampler.UniqueIDName), out dedupeTableName);
                    tablesToDrop.Add(dedupeTableName);
                }

                // mark the dedupe key index as unique
                if (this.IsCreatingIndexOnTempTables)
                {
                    // After the delete each dedupe key occurs once, so an index already recorded
                    // on that key can be rebuilt as unique. The flag is set on the sampler's own
                    // entry, which AddDeleteRowsQueries receives below. If no such index was
                    // recorded, nothing changes.
                    var foundIndex = sampler.AddedIndexes.Where(ix => ix.FieldName == dedupeKey).FirstOrDefault();
                    if (foundIndex != null)
                    {
                        foundIndex.IsUnique = true;
                    }
                }

                // now delete all the duplicated rows
                this.AddDeleteRowsQueries(schema, tableName,
                                   String.Format("EXISTS (SELECT 1 FROM {2}.{1} t WHERE t.{0} = o.{0})", this.GetDatabaseObjectIndentifier(sampler.UniqueIDName), dedupeTableName, GetDatabaseObjectIndentifier(schema)),
                                   String.Format("NOT EXISTS (SELECT 1 FROM {2}.{1} t WHERE t.{0} = o.{0})", this.GetDatabaseObjectIndentifier(sampler.UniqueIDName), dedupeTableName, GetDatabaseObjectIndentifier(schema)), "o", queries, sampler.AddedIndexes);

                // Drops are queued after the delete statements because those statements read the
                // survivor table.
                foreach(var table in tablesToDrop)
                {
                    GetQueryStrings_DropTable(queries, this.WriteSchema, table);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and rethrown with a bare throw, which keeps the original
                // stack trace. The other methods here follow the same pattern.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Variant for a sample given as a FROM clause over tableName under tableAlias. Nothing is
        /// deleted: it builds the survivor tables and returns newFromClause, which inner-joins the
        /// source to them. The caller receives tableToDrop and should drop those tables only after
        /// it has used newFromClause.
        /// </summary>
        protected virtual void GetDataSampleQueries_DeduplicateSample(List<string> queries, PelneRex.Resonance.DataSampler.IDataSampler sampler, string schema, string tableName, string tableAlias, string fromClause, out string newFromClause, out List<string> tableToDrop)
        {
            try
            {
                var dedupeColumn = GetSamplerDedupeKey(sampler);
                var dedupeKey = dedupeColumn.ColumnName;

                // create indexes on the temp tables
                if (this.IsCreatingIndexOnTempTables)
                {
                    // The index on the dedupe key is non-unique because duplicates are still
                    // present at this point. The statement is emitted only when sampler.AddIndex
                    // reports the index as newly added, and its clustered flag comes from that
                    // call.
                    var index = new DataSamplerIndex()
                    {
                        FieldName = dedupeKey,
                        IsUnique = false,
                    };
                    if (sampler.AddIndex(index, out var isClustered))
                    {
                        this.GetQueryStrings_IndexColumn(queries, this.WriteSchema, tableName, new DatabaseIndex(index.FieldName) { IsClustered = isClustered, IsUnique = index.IsUnique });
                    }
                }


                string dedupeTableName = "";
                // Created before the branches so it is non-null whenever the method returns
                // normally.
                tableToDrop = new List<string>();
                if (sampler.DeduplicationRule == eDeduplicationRule.Random || sampler.DeduplicationRule.IsKeyOnlyRule())
                {
                    // Same MIN/MAX choice as the in-place method, except the aggregate and
                    // grouping are qualified with tableAlias and read from fromClause.
                    GetQueryStrings_CreateTableAs(queries, String.Format(@"{2}.{0}, {1}", GetDatabaseObjectIndentifier(dedupeKey), RenameSelectReturnValue(String.Format(sampler.DeduplicationRule == eDeduplicationRule.FirstWins ? "MIN({1}.{0})" : "MAX({1}.{0})", GetDatabaseObjectIndentifier(sampler.UniqueIDName), tableAlias), sampler.UniqueIDName), tableAlias),
                        String.Format(@"{0} GROUP BY {1}.{2}", fromClause, tableAlias, GetDatabaseObjectIndentifier(dedupeKey)), schema,
                        GetDataSampleQueries_GenerateTempTableName("pks"),
                        new List<DatabaseColumn>() { dedupeColumn, sampler.GetUniqueIDColumn(this) },
                        null,
                        new DatabaseIndex(sampler.UniqueIDName), out dedupeTableName);

                    tableToDrop.Add(dedupeTableName);
                }
                else if (sampler.DeduplicationRule == eDeduplicationRule.AscendingPriorityField || sampler.DeduplicationRule == eDeduplicationRule.DescendingPriorityField)
                {
                    var priorityField = sampler.DeduplicationPriorityAttribute.DatabaseColumnName;
                    var useAlias = priorityField;
                    // Same alias rule as above: a priority column equal to the dedupe key gets a
                    // "2" suffix.
                    if (priorityField == dedupeKey)
                    {
                        useAlias = priorityField + "2";
                    }
                    var priorityColumn = sampler.DeduplicationPriorityAttribute.GetAsNewColumn(this, "Temp", useAlias);

                    string priorityAggregate = "";
                    if (sampler.DeduplicationRule == eDeduplicationRule.DescendingPriorityField)
                    {
                        priorityAggregate = "MAX";
                    }
                    else
                    {
                        priorityAggregate = "MIN";
                    }

                    string priorityTempTable = "";
                    // The winning priority value per key is computed over fromClause, grouped by
                    // the aliased dedupe key.
                    GetQueryStrings_CreateTableAs(queries,
                            String.Format(@"{2}.{0}, {1}", GetDatabaseObjectIndentifier(dedupeKey), RenameSelectReturnValue(String.Format("{0}({2}.{1})", priorityAggregate, GetDatabaseObjectIndentifier(priorityField), tableAlias), useAlias), tableAlias),
                            String.Format(@"{0} GROUP BY {1}.{2}", fromClause, tableAlias, GetDatabaseObjectIndentifier(dedupeKey)), schema,
                            GetDataSampleQueries_GenerateTempTableName("pf"),
                            new List<DatabaseColumn>() { dedupeColumn, priorityColumn },
                            null,
                            out priorityTempTable);

                    // As in the in-place method, the next statement keeps the MAX unique ID among
                    // rows whose priority matches that key's winning value, with NULLs treated as
                    // equal.
                    tableToDrop.Add(priorityTempTable);

                    // Get the max unique ID that shares the lowest/highest dedupe value
                    GetQueryStrings_CreateTableAs(queries, String.Format(@"a1.{0}, {1}", GetDatabaseObjectIndentifier(dedupeKey), RenameSelectReturnValue(String.Format("MAX(a1.{0})", GetDatabaseObjectIndentifier(sampler.UniqueIDName)), sampler.UniqueIDName)),
                        String.Format(@"{4}.{1} a1, {4}.{2} a2 where a1.{0} = a2.{0} AND (a1.{3} = a2.{5} OR (a1.{3} IS NULL AND a2.{5} IS NULL)) GROUP BY a1.{0}",
                            GetDatabaseObjectIndentifier(dedupeKey),
                            tableName,
                            priorityTempTable,
                            GetDatabaseObjectIndentifier(priorityField),
                            GetDatabaseObjectIndentifier(schema),
                            GetDatabaseObjectIndentifier(useAlias)), schema
                        , GetDataSampleQueries_GenerateTempTableName("pks"),
                        new List<DatabaseColumn>() { dedupeColumn, sampler.GetUniqueIDColumn(this) },
                        null,
                        new DatabaseIndex(sampler.UniqueIDName), out dedupeTableName);
                    // newFromClause puts tableName under tableAlias and inner-joins it to the
                    // survivor table "t" on the unique ID. Rows whose ID is not a survivor are
                    // filtered out of the result rather than deleted. Example: survivors {4, 9}
                    // let only those two rows through.
                    tableToDrop.Add(dedupeTableName);
                }

                // join the sample to the surviving rows
                newFromClause = String.Format("{2}.{3} {4} INNER JOIN {2}.{1} t ON t.{0} = {4}.{0}", GetDatabaseObjectIndentifier(sampler.UniqueIDName), dedupeTableName, GetDatabaseObjectIndentifier(schema), tableName, tableAlias);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// keepQuery and excludeQuery are complementary predicates written against alias. An empty
        /// keepQuery emits nothing. When CREATE TABLE AS and ALTER TABLE are both supported, the
        /// kept rows are copied to a new table that replaces the original. Otherwise a single
        /// DELETE with excludeQuery is used.
        /// </summary>
        public override void AddDeleteRowsQueries(string schema, string tableName, string keepQuery, string excludeQuery, string alias, List<string> queries, List<DataSamplerIndex> indexes)
        {
            try
            {
                if (string.IsNullOrEmpty(keepQuery))
                {
                    return;
                }
                // get the rows to delete
                if (this.IsCreateTableAsSupported && this.IsAlterTableSupported == true)
                {
                    // Only the bare table name is used from here on: in the statement prefixes, in
                    // the "_D" copy name and as the rename target.
                    tableName = this.GetTableNameFromFullyQualifiedName(tableName);

                    // The first statement counts the rows that will go, prefixed with the table
                    // name in braces. Example: table S1 yields "{S1}SELECT <count syntax>(*) FROM
                    // schema.S1 o WHERE <exclude>".
                    queries.Add(String.Format("{0}{1}{2}SELECT {7}(*) FROM {6}.{5} {4} WHERE {3}",
                        "{", tableName, "}",
                            excludeQuery, alias, this.GetDatabaseObjectIndentifier(tableName), this.GetDatabaseObjectIndentifier(schema), this.StandardCountSyntax));

                    // select rows to keep from source into a new table
                    String newTable;
                    // Only the statement text is built here. It is added to the list below, after
                    // a drop of any existing table with the copy's name, so such a table does not
                    // make the create fail.
                    var newTableQuery = this.GetQueryString_CreateTableAs(
                        "*",
                        String.Format("{3}.{0} {2} WHERE {1}", this.GetDatabaseObjectIndentifier(tableName), keepQuery, alias, GetDatabaseObjectIndentifier(schema)),
                        schema,
                        String.Format("{0}_D", tableName), out newTable);
                    // The resulting format is "//{>" + tableName + "@0}" + statement. Example:
                    // "//{>S1@0}CREATE TABLE ...". The drop, rename and index statements below
                    // carry the same prefix.
                    var beforeDeleteQuery = String.Format("//{1}>{0}@0{2}{3}",
                        tableName,
                        "{", "}",
                        newTableQuery
                        );

                    this.GetQueryStrings_DropTable(queries, schema, newTable);
                    // Order matters: the copy of kept rows is created before the original is
                    // dropped, and it is renamed into the original's place afterwards. Reordering
                    // these steps would lose the data or leave the name unused.
                    queries.Add(beforeDeleteQuery);

                    // drop the original
                    queries.Add(String.Format("//{1}>{3}@0{2}DROP TABLE {4}.{0}", 
                            this.GetDatabaseObjectIndentifier(tableName),
                            "{", "}",
                            tableName,
                            this.GetDatabaseObjectIndentifier(schema))
                        );

                    // rename the temp table
                    foreach (var rename in this.GetQueryStrings_RenameTable(schema, newTable, tableName))
                    {
                        // Renaming may take several statements, depending on
                        // GetQueryStrings_RenameTable, and each one gets the prefix.
                        queries.Add(
                        String.Format("//{1}>{0}@0{2}{3}", tableName, "{", "}", rename)
                        );
                    }

                    // re-apply indexes
                    if (indexes != null)
                    {
                        // The entry for the field "RP_UniqueID" is taken out of the caller's list
                        // itself, not a copy, so it is neither rebuilt here nor seen by later
                        // users of that list.
                        var uniqueIDIndex = indexes.Where(ix => ix.FieldName == "RP_UniqueID").FirstOrDefault();
                        if (uniqueIDIndex != null)
                        {
                            indexes.Remove(uniqueIDIndex);
                        }
                        foreach (var index in indexes)
                        {
                            // Each index's statements are collected in a fresh list so every one
                            // can be prefixed before it joins the main list. The rebuilt indexes
                            // keep their recorded clustered and unique flags.
                            List<string> createdIndexes = new List<string>();
                            this.GetQueryStrings_IndexColumn(createdIndexes, this.WriteSchema, tableName, new PelneRex.Resonance.DatabaseMapping.DatabaseIndex(index.FieldName) { IsClustered = index.IsClustered, IsUnique = index.IsUnique });
                            foreach (var createIndex in createdIndexes)
                            {
                                queries.Add(
                                    String.Format("//{1}>{0}@0{2}{3}", tableName, "{", "}", createIndex)
                                    );
                            }
                        }
                    }
                }
                else
                {

                    // Fallback path: the exclude predicate deletes the unwanted rows in place
                    // under the given alias, and no indexes need rebuilding.
                    queries.Add(String.Format("DELETE {1} FROM {3}.{2} AS {1} WHERE {0}",
                            excludeQuery, alias, this.GetDatabaseObjectIndentifier(tableName), this.GetDatabaseObjectIndentifier(schema)));
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Applies only when the unique ID is produced inside the SELECT rather than added after
        /// table creation, is required, and is not overridden. The column format is added in step
        /// with the select expression so the column list of the created table stays aligned with
        /// the SELECT.
        /// </summary>
        protected void DataSampler_AddUniqueIDSelectField(PelneRex.Resonance.DataSampler.IDataSampler sampler, StringBuilder sbColumns, string schema, string tableName, List<DatabaseColumn> tableColumnFormats)
        {
            if (!this.AddUniqueIDPostTableCreation
                && this.IsUniqueIDRequired(sampler)
                && sampler.OverrideUniqueID == null)
            {
                // A comma goes in only when the builder already holds columns, so a first column
                // has no leading separator.
                if (sbColumns.Length != 0)
                {
                    sbColumns.Append(", ");
                }
                sbColumns.Append(this.RenameSelectReturnValue(this.UniqueIDSelectFunction(schema, tableName), sampler.UniqueIDName));
                tableColumnFormats.Add(sampler.GetUniqueIDColumn(this));
            }
        }

        /// <summary>
        /// Appends the identity expression for sampler.IdentityFieldName. It records a matching
        /// Integer column in WriteSchema so the target table's columns line up with the select
        /// list.
        /// </summary>
        protected void DataSampler_AddIdentityInsert(string schema, DataSamplerTable sampler, StringBuilder sbColumns, List<DatabaseColumn> tableColumnFormats)
        {
            if (sbColumns.Length != 0)
            {
                sbColumns.Append(", ");
            }
            sbColumns.Append(this.GetIdentityFunction(schema, sampler.TableName, sampler.IdentityFieldName));
            tableColumnFormats.Add(new DatabaseColumn()
            {
                Schema = this.WriteSchema,
                TableName = sampler.TableName,
                ColumnName = sampler.IdentityFieldName,
                DataType = ColumnDataType.Integer,
                DatabaseDataType = GetDatabaseType(ColumnDataType.Integer),
            });
        }

        /// <summary>
        /// Rewrites a filter so it can be applied to the sample table NewTable. It joins the
        /// sampler's default table to that table and returns the WHERE text built for Alias.
        /// </summary>
        protected string GetDataSamples_ResolveFilter(IDataSampler sampler, SelectionRule Filter, string NewTable, string Alias, ITableJoin tableJoinOverride)
        {
            try
            {
                SelectionRule rule = Filter;
                // A filter defined on another default table is wrapped as a criterion of a new
                // rule at the sampler's resolution level. The optional join override tells that
                // criterion how to reach it.
                if (Filter.ResolutionLevel.DefaultTable.TableName != sampler.Attributes.ResolutionLevel.DefaultTable.TableName)
                {
                    Filter = new SelectionRule("Filter", sampler.Attributes.ResolutionLevel);
                    var selectionCriteria = Filter.AddCriteria(rule);
                    if (tableJoinOverride != null)
                    {
                        selectionCriteria.TableJoinOverride = tableJoinOverride;
                    }
                }
                // The cleaned name is used both as the table name and as the name of the new
                // resolution level.
                var newNewTableName = QueryGeneratorHelper.RemoveIllegalCharacters(NewTable);

                var newTable = new DatabaseTable()
                {
                    Schema = sampler.Attributes.ResolutionLevel.DefaultTable.Schema,
                    TableName = newNewTableName
                };
                // A sampler without its own DatabaseID falls back to the main database.
                if (!sampler.DatabaseID.HasValue)
                {
                    newTable.DatabaseID = DatabaseAdapterFactory.MainDatabaseID;
                }
                else
                {
                    newTable.DatabaseID = sampler.DatabaseID.Value;
                }

                // The sample's resolution key copies the column name and data type of the
                // sampler's resolution key, so the two tables can be joined on it.
                var sampleResolutionLevel = new ResolutionLevel(newNewTableName,
                                                                newTable,
                                                                new DatabaseColumn()
                                                                {
                                                                    DatabaseTable = newTable,
                                                                    ColumnName = sampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName,
                                                                    DataType = sampler.Attributes.ResolutionLevel.ResolutionKey.DataType
                                                                });
                var filter = new SelectionRule("Resolved Filter", sampleResolutionLevel);
                var resolvedFilter = filter.AddCriteria(Filter);
                DatabaseColumn resKey = null;
                DatabaseColumn sampleResKey = null;
                // When the default table has a primary key that differs from the resolution key
                // and maps to an AttributeColumn, that key is used for the join instead. A missing
                // key column is created and added to the default table's DatabaseColumns, which
                // changes that shared table object.
                if (string.IsNullOrEmpty(sampler.Attributes.ResolutionLevel.DefaultTable.PrimaryKey) == false && sampler.Attributes.ResolutionLevel.DefaultTable.PrimaryKey != sampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName)
                {
                    var pkAttribute = sampler.Attributes.GetAttributeonDatabaseColumnName(sampler.Attributes.ResolutionLevel.DefaultTable.PrimaryKey);
                    if (pkAttribute != null && pkAttribute is AttributeColumn)
                    {
                        resKey = sampler.Attributes.ResolutionLevel.DefaultTable.PrimaryKeyColumn;
                        if (resKey == null)
                        {
                            resKey = new DatabaseColumn()
                            {
                                DatabaseTable = sampler.Attributes.ResolutionLevel.DefaultTable,
                                ColumnName = sampler.Attributes.ResolutionLevel.DefaultTable.PrimaryKey,
                                DataType = pkAttribute.DataType,
                            };
                            sampler.Attributes.ResolutionLevel.DefaultTable.DatabaseColumns.Add(resKey);
                        }

                        sampleResKey = new DatabaseColumn()
                        {
                            DatabaseTable = newTable,
                            ColumnName = resKey.ColumnName,
                            DataType = resKey.DataType,
                        };
                    }
                }
                // Otherwise the join uses the resolution key on both sides.
                if (resKey == null)
                {
                    resKey = sampler.Attributes.ResolutionLevel.ResolutionKey;
                    sampleResKey = sampleResolutionLevel.ResolutionKey;
                }

                // The sample join is added to the list from _JoinList before the generator is
                // cloned with it. The clone advances its alias once and then produces the WHERE
                // clause for the resolved filter.
                var joinList = this._JoinList;
                var join = new TableJoinSimple(sampler.Attributes.ResolutionLevel.DefaultTable, newTable);
                join.AddJoinKeyPair(resKey, sampleResKey);
                joinList.Add(join);
                var builder = this.Clone(joinList);
                builder.GetNextAlias();
                return builder.GetWhereQuery(filter, Alias);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A unique ID is needed when a table sampler asks for one, when the rule is anything but
        /// FilterOnly, or when sampling is Complex. Example: a FilterOnly non-table sampler with
        /// simpler sampling returns false.
        /// </summary>
        protected bool IsUniqueIDRequired(IDataSampler sampler)
        {
            try
            {
                if (sampler is DataSamplerTable)
                {
                    if (((DataSamplerTable)sampler).AddUniqueID == true)
                    {
                        return true;
                    }

                }
                if (sampler.DeduplicationRule != eDeduplicationRule.FilterOnly)
                {
                    return true;
                }
                if (sampler.GetSamplingComplexity() == SamplingComplexity.Complex)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}
