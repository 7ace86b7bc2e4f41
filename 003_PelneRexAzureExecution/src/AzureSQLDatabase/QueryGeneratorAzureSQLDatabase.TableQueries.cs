/*
 * Azure SQL Database overrides that build lists of SQL statement strings for a caller to run in
 * order, rather than executing anything. Most methods change column values by rebuilding the
 * table. They create an empty copy with SELECT ... INTO ... WHERE 1=0 plus extra "_temp" columns,
 * fill it with INSERT ... SELECT, drop the old columns, rename the temp columns to the old names,
 * drop the original table and rename the copy back. Because of this sequence, rebuilt columns end
 * up at the end of the table, and later statements depend on names created by earlier ones.
 * Entries prefixed "*tidyup*" drop the "_1" working table, and any exception is logged and
 * rethrown.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Text.Json;

namespace PelneRex.Azure.Execution.AzureSQLDatabase
{

    public partial class QueryGeneratorAzureSQLDatabase : QueryGeneratorSQLBase
    {

        /// <summary>
        /// Sets a selected flag, and optionally an address key, on every row of the temporary offer
        /// history table according to whether the row finds a match in the dedupe table. When
        /// UseSelectIntoOverUpdate is off, the base class builds the statements instead; otherwise
        /// the table is rebuilt through a "&lt;table&gt;_1" copy.
        /// </summary>
        public override void GetQueryStrings_OfferHistoryAddSelectedRecordsQueries(List<string> queriesDedupe, DatabaseTable tempOfferHistoryTable, DatabaseTable dedupeTable, string selectedFieldName, string addressKeyFieldName, AttributeConstant selectedFieldValue, IAttribute addressKeyAttribute, SelectionRule ruleUpdate)
        {
            try
            {
                // The dedupe table is checked before the base-class branch, so a null dedupe table
                // is rejected on both paths.
                if (dedupeTable == null)
                {
                    throw new PelneRexException(string.Format("Database table for Address key attribute '{0}' is required", addressKeyFieldName));
                }

                if (!this.UseSelectIntoOverUpdate)
                {
                    base.GetQueryStrings_OfferHistoryAddSelectedRecordsQueries(queriesDedupe, tempOfferHistoryTable, dedupeTable, selectedFieldName, addressKeyFieldName, selectedFieldValue, addressKeyAttribute, ruleUpdate);
                    return;
                }

                var selectedFieldNameTemp = selectedFieldName + @"_temp";
                var addressKeyFieldNameTemp = addressKeyFieldName + @"_temp";
                // The working copy is named after the offer history table with "_1" appended, e.g.
                // "OH" becomes "OH_1"; any leftover copy of that name is dropped first so the
                // SELECT INTO below can create it.
                var idfield = tempOfferHistoryTable.TableName + @"_1";
                this.GetQueryStrings_DropTable(queriesDedupe, WriteSchema, idfield);
                StringBuilder columnsToSelect = new StringBuilder(128);
                columnsToSelect.AppendFormat("{0} AS {1}", selectedFieldName, selectedFieldNameTemp);
                if (addressKeyAttribute != null)
                {
                    columnsToSelect.AppendFormat(", {0} AS {1}", addressKeyFieldName, addressKeyFieldNameTemp);
                }

                // Creates an empty table with every existing column plus the "_temp" columns, in
                // that order; the later INSERT has no column list, so its SELECT must produce
                // columns in this same order.
                queriesDedupe.Add(String.Format(@"SELECT *, {3} INTO {0}.{1} FROM {0}.{2} WHERE 1=0",
                    GetDatabaseObjectIndentifier(WriteSchema), GetDatabaseObjectIndentifier(idfield), GetDatabaseObjectIndentifier(tempOfferHistoryTable.TableName), columnsToSelect));
                if (this.UseColumnStoreIndexTempTables)
                {
                    this.AddColumnStoreIndex(queriesDedupe, this.WriteSchema, idfield);
                }

                // Check for join
                string aliasOfferHistory = string.Empty;
                string tableJoins = string.Empty;
                var activeJoins = new ActiveJoins(null, string.Empty);
                // A join and alias for the dedupe table are built only when the two table names
                // differ; the lookup that follows must find an alias for the dedupe table or an
                // exception is thrown.
                if (tempOfferHistoryTable.TableName != dedupeTable.TableName)
                {
                    aliasOfferHistory = GetNextAlias();
                    activeJoins = new ActiveJoins(tempOfferHistoryTable, aliasOfferHistory);
                    var component = new AttributeGroup("Temp", new ResolutionLevel("Temp", tempOfferHistoryTable));
                    var joinOfferHistoryToDedupeTable = this._JoinList.GetJoin(tempOfferHistoryTable.DatabaseID, tempOfferHistoryTable.TableName, dedupeTable.TableName);
                    this.AddActiveJoins(ref activeJoins, joinOfferHistoryToDedupeTable, tempOfferHistoryTable, aliasOfferHistory, dedupeTable, true);

                    tableJoins = activeJoins.GetFullJoinQuery(this, tempOfferHistoryTable, aliasOfferHistory);
                }
                var aliasDedupe = activeJoins.GetActiveJoinByTable(dedupeTable.TableName);
                if (aliasDedupe == null)
                {
                    throw new PelneRexException(string.Format("Table join not found between tables '{0}' and '{1}'", tempOfferHistoryTable.TableName, dedupeTable.TableName));
                }

                // Despite the variable names, unmatched rows get the constant built from false and
                // matched rows get the one built from true.
                var selectedAttribute = new AttributeConstant(false, ColumnDataType.Bool);
                var notSelectedAttribute = new AttributeConstant(true, ColumnDataType.Bool);

                StringBuilder selectClaues = new StringBuilder(128);
                // Only the first key pair of the join is tested: a NULL in the dedupe side's key
                // column means the outer join found no dedupe row for this offer history row.
                var columnName = aliasDedupe.Join.JoinKeyPairs[0].JoinKey2.ColumnName;
                var statement = $"CASE WHEN {aliasDedupe.Alias}.{GetDatabaseObjectIndentifier(columnName)} IS NULL THEN {selectedAttribute.DatabaseName(string.Empty, this)} ELSE {notSelectedAttribute.DatabaseName(string.Empty, this)} END";
                selectClaues.AppendFormat("({0}) AS {1}", statement, GetDatabaseObjectIndentifier(selectedFieldNameTemp));
                if (addressKeyAttribute != null)
                {
                    // The address key is NULL for unmatched rows and otherwise read from the
                    // dedupe table through its alias.
                    var adressfieldselect = $"CASE WHEN {aliasDedupe.Alias}.{GetDatabaseObjectIndentifier(columnName)} IS NULL THEN NULL ELSE {addressKeyAttribute.DatabaseName(aliasDedupe.Alias, this)} END";
                    selectClaues.AppendFormat(",({0}) AS {1}", adressfieldselect, GetDatabaseObjectIndentifier(addressKeyFieldNameTemp));
                }

                StringBuilder query = new StringBuilder(128);
                var nolockHint = this.TryApplyTabLockHint();
                // The format string has no space between the target name and SELECT, so the hint
                // text is the only thing separating them.
                query.AppendFormat(@"INSERT INTO {2}.{3}{5}SELECT {4}, {0} FROM {1}",
                selectClaues, tableJoins, GetDatabaseObjectIndentifier(WriteSchema), GetDatabaseObjectIndentifier(idfield), aliasOfferHistory + ".*", nolockHint);
                queriesDedupe.Add(query.ToString());

                // The original columns are dropped before the temp columns are renamed to their
                // names, since a column name can't be reused while the original still exists.
                queriesDedupe.Add(GetQueryString_DropColumn(WriteSchema, idfield, selectedFieldName));
                queriesDedupe.Add(RenameColumn(WriteSchema, idfield, selectedFieldNameTemp, selectedFieldName));
                if (addressKeyAttribute != null)
                {
                    queriesDedupe.Add(GetQueryString_DropColumn(WriteSchema, idfield, addressKeyFieldName));
                    queriesDedupe.Add(RenameColumn(WriteSchema, idfield, addressKeyFieldNameTemp, addressKeyFieldName));
                }
                // The original table is dropped and the filled copy takes its name, so callers
                // still find the table under its old name.
                this.GetQueryStrings_DropTable(queriesDedupe, WriteSchema, tempOfferHistoryTable.TableName);
                queriesDedupe.AddRange(this.GetQueryStrings_RenameTable(this.WriteSchema, idfield, tempOfferHistoryTable.TableName));
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with throw; so callers still see the
                // original exception and stack trace.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        [Localizable(false)]
        public override void GetQueryStrings_DropTable(List<string> queries, string schema, string tableName)
        {
            // Names beginning with '#' after trimming are SQL Server temporary tables and get a
            // direct DROP TABLE IF EXISTS; a null name, or any other name, goes to the base
            // implementation.
            if (TrimDatabaseObjectIdentifier(tableName)?.StartsWith('#') == true)
            {
                queries.Add("DROP TABLE IF EXISTS " + GetDatabaseObjectIndentifier(schema) + "." + GetDatabaseObjectIndentifier(tableName));
            }
            else
            {
                base.GetQueryStrings_DropTable(queries, schema, tableName);
            }
        }

        /// <summary>
        /// Sets updateColumns[i] to attributeValues[i] on the rows matching all filters by
        /// rebuilding the table rather than running UPDATE. The two lists are read by the same
        /// index, so attributeValues needs at least as many entries as updateColumns. Matching rows
        /// are copied with the new values, then deleted from the original, and then the remaining
        /// rows are copied with their current values. The copy then replaces the original.
        /// </summary>
        [Localizable(false)]
        protected override void GetQueryStrings_UpdateColumnsSelectInto(List<string> queries, DatabaseTable updateTable, List<string> updateColumns, List<IAttribute> attributeValues, List<SelectionRule> filters, string preUpdateValue)
        {
            try
            {
                // Create the new table with the new column
                var alias = GetNextAlias();

                string tableJoins = string.Empty;
                string right_aliasUpdateTable = string.Empty;
                var activeJoins = new ActiveJoins(null, string.Empty);
                // Only the first attribute decides whether a join is needed, and its joined alias
                // is used to resolve every attribute value.
                var joinAttribute = attributeValues.FirstOrDefault();
                if (joinAttribute?.DatabaseTable != null && updateTable.TableName != joinAttribute.DatabaseTable.TableName)
                {
                    activeJoins = new ActiveJoins(updateTable, alias);
                    var component = new AttributeGroup("Temp", new ResolutionLevel("Temp", updateTable));
                    var join = joinAttribute.GetJoin(component.ResolutionLevel, this._JoinList);
                    right_aliasUpdateTable = this.AddActiveJoins(ref activeJoins, join, updateTable, alias, joinAttribute.DatabaseTable, false);

                    tableJoins = activeJoins.GetFullJoinQuery(this, updateTable, alias);
                }

                var selectUpdateColumns = new StringBuilder(128);
                var selectNewColumns = new StringBuilder(128);
                var dropColumnList = new List<string>();
                var renameColumnList = new List<string>();
                var tempTableName = updateTable.TableName + "_1";
                // For each column, e.g. "Score", the matching rows get "<value> AS Score_temp" and
                // the other rows get "Score AS Score_temp", so both inserts fill the same extra
                // columns.
                for (var i = 0; i < updateColumns.Count; i++)
                {
                    if (i > 0)
                    {
                        selectUpdateColumns.Append(",");
                        selectNewColumns.Append(",");
                    }
                    var temp_colName = updateColumns[i] + @"_temp";
                    var dataAttribute = attributeValues[i].DatabaseName(right_aliasUpdateTable, this);
                    selectUpdateColumns.AppendFormat("{0} AS {1}", dataAttribute, GetDatabaseObjectIndentifier(temp_colName));
                    selectNewColumns.AppendFormat("{0} AS {1}", GetDatabaseObjectIndentifier(updateColumns[i]), GetDatabaseObjectIndentifier(temp_colName));
                    dropColumnList.Add(GetQueryString_DropColumn(WriteSchema, tempTableName, updateColumns[i]));
                    renameColumnList.Add(RenameColumn(WriteSchema, tempTableName, temp_colName, updateColumns[i]));
                }
                // The empty copy is created while selectNewColumns still holds only the column
                // list; its FROM clause is appended further down.
                queries.Add(String.Format(@"SELECT *, {0} INTO {1}.{2} FROM {3} WHERE 1=0",
                selectNewColumns, GetDatabaseObjectIndentifier(WriteSchema), GetDatabaseObjectIndentifier(tempTableName), updateTable.FullDBName(this)));

                var whereClauses = string.Empty;
                foreach (var filter in filters)
                {
                    string whereClause;

                    // A filter on a table that isn't already joined is wrapped in its own
                    // temporary selection rule on the update table; a filter on an already joined
                    // table reuses that join's alias; a filter on the update table itself uses the
                    // main alias.
                    if (filter.DatabaseTable.TableName != updateTable.TableName && !activeJoins.ExistsByTable(filter.DatabaseTable.TableName))
                    {
                        var selectionRuleTemp = new SelectionRule("Temp Filter", new ResolutionLevel("Temp", updateTable));
                        selectionRuleTemp.AddCriteria(filter);
                        whereClause = this.GetWhereQuery(selectionRuleTemp, alias);
                    }
                    else if (filter.DatabaseTable.TableName != updateTable.TableName && activeJoins.ExistsByTable(filter.DatabaseTable.TableName))
                    {
                        // Applying filter field with existing join object
                        whereClause = this.GetWhereQuery(filter, activeJoins.GetActiveJoinByTable(filter.DatabaseTable.TableName).Alias);
                    }
                    else
                    {
                        whereClause = this.GetWhereQuery(filter, alias);
                    }

                    if (!string.IsNullOrEmpty(whereClause))
                    {
                        // Non-empty filter clauses are each parenthesised and joined with AND,
                        // e.g. " WHERE (a) AND (b)"; with no clauses at all, every row is treated
                        // as matching.
                        whereClauses = string.IsNullOrEmpty(whereClauses) ? " WHERE (" + whereClause + ")" : whereClauses + " AND (" + whereClause + ")";
                    }
                }

                selectNewColumns.AppendFormat(" FROM {0}", updateTable.FullDBName(this));
                if (joinAttribute?.DatabaseTable != null && updateTable.TableName != joinAttribute.DatabaseTable.TableName)
                {
                    selectUpdateColumns.AppendFormat(" FROM {0}", tableJoins);
                }
                else
                {
                    selectUpdateColumns.AppendFormat(" FROM {0} {1}", updateTable.FullDBName(this), alias);
                }

                if (!string.IsNullOrEmpty(whereClauses))
                {
                    selectUpdateColumns.Append(whereClauses);
                }

                // The column lists are prefixed only now, after their FROM and WHERE parts were
                // appended.
                selectUpdateColumns.Insert(0, "SELECT " + alias + ".*, ");
                selectNewColumns.Insert(0, "SELECT *, ");

                var nolockHint = this.TryApplyTabLockHint();
                // The first insert copies the matching rows with their new values into the "_temp"
                // columns.
                queries.Add(String.Format(@"INSERT INTO {0}.{1}{3}{2}",
                GetDatabaseObjectIndentifier(WriteSchema), GetDatabaseObjectIndentifier(tempTableName), selectUpdateColumns, nolockHint));
                // Matching rows are deleted from the original with the same WHERE clause, through
                // the join when one exists. This must run before the next insert, or those rows
                // would be copied a second time with their old values.
                queries.Add(string.IsNullOrEmpty(tableJoins)
                ? String.Format(@"DELETE {0} FROM {1}.{2} {0} {3}",
                alias, GetDatabaseObjectIndentifier(WriteSchema), GetDatabaseObjectIndentifier(updateTable.TableName), whereClauses)
                : String.Format(@"DELETE {0} FROM {1} {2}", alias, tableJoins, whereClauses));
                // The second insert copies all remaining rows with their current values. With no
                // filters the first insert already took every row and this one copies none.
                queries.Add(String.Format(@"INSERT INTO {0}.{1}{3}{2}",
                GetDatabaseObjectIndentifier(WriteSchema), GetDatabaseObjectIndentifier(tempTableName), selectNewColumns, nolockHint));
                if (dropColumnList.Any())
                {
                    queries.AddRange(dropColumnList);
                }
                if (renameColumnList.Any())
                {
                    queries.AddRange(renameColumnList);
                }
                // The original table is dropped and the copy renamed to its name, once the old
                // columns have been dropped and the temp columns renamed.
                this.GetQueryStrings_DropTable(queries, WriteSchema, updateTable.TableName);
                queries.AddRange(this.GetQueryStrings_RenameTable(this.WriteSchema, tempTableName, updateTable.TableName));
                queries.Add("*tidyup*" + "DROP TABLE IF EXISTS " + GetDatabaseObjectIndentifier(WriteSchema) + "." + GetDatabaseObjectIndentifier(tempTableName));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the statements for a word frequency count over an attribute. The first two set
        /// up a letter-stripping helper function in dbo, and the last splits each value on spaces,
        /// cleans and counts the words, and keeps the wordLimit most frequent.
        /// </summary>
        public override List<string> GetQueryStrings_WordCountAnalysis(ResolutionLevel resolutionLevel, IAttribute attribute, List<string> exclusionWords, SelectionRule filter, int wordLimit)
        {
            try
            {
                var output = new List<string>();
                // Counts whether the helper function already exists; the result is labelled
                // wordcountFunction by its prefix.
                output.Add(@"{wordcountFunction}SELECT Count(*) FROM INFORMATION_SCHEMA.ROUTINES WHERE Specific_schema = 'dbo' AND specific_name = 'NORTALIA_RemoveNonAlphaCharacters' AND Routine_Type = 'FUNCTION'");
                // The marker refers to the wordcountFunction label with 0, tying this CREATE
                // FUNCTION to the existence count above. The function removes one character
                // matching [^a-z] per loop pass until none remain.
                output.Add(@"//{=wordcountFunction@0}Create Function [dbo].[NORTALIA_RemoveNonAlphaCharacters](@Temp VarChar(1000)) Returns VarChar(1000) AS Begin Declare @KeepValues as varchar(50) Set @KeepValues = '%[^a-z]%' While PatIndex(@KeepValues, @Temp) > 0 Set @Temp = Stuff(@Temp, PatIndex(@KeepValues, @Temp), 1, '') Return @Temp End");

                var alias = GetNextAlias();
                string aliasAttribute = alias;

                // The attribute's table is joined only when a join to it is found; otherwise the
                // attribute is read through the resolution level's default table alias.
                var activeJoins = new ActiveJoins(resolutionLevel.DefaultTable, alias);
                if (attribute.DatabaseTable != null)
                {
                    var join = attribute.GetJoin(resolutionLevel, this._JoinList);
                    if (join != null)
                    {
                        aliasAttribute = this.AddActiveJoins(ref activeJoins, join, resolutionLevel.DefaultTable, alias, attribute.DatabaseTable, false);
                    }
                }

                var searchTermRule = new SelectionRule(string.Empty, resolutionLevel);
                if (filter != null)
                {
                    searchTermRule.AddCriteria(filter);
                }

                var tableJoins = activeJoins.GetFullJoinQuery(this, resolutionLevel.DefaultTable, alias);
                var whereClauses = this.GetWhereQuery(searchTermRule, alias, activeJoins);

                if (!string.IsNullOrWhiteSpace(whereClauses))
                {
                    whereClauses = " WHERE " + whereClauses;
                }

                // Removes one empty string from the caller's list, which is changed in place; the
                // NOT IN list below always contains '' anyway.
                if (exclusionWords.Contains(string.Empty))
                {
                    exclusionWords.Remove(string.Empty);
                }

                var queryString = new StringBuilder(1024);
                queryString.Append(@"WITH wordCloudExp AS (");
                // Each value becomes an XML fragment with one <I> element per space-separated
                // word, e.g. "red big car" becomes <I>red</I><I>big</I><I>car</I>.
                queryString.Append(string.Format(@" SELECT CAST('<I>' + REPLACE({0}, ' ', '</I><I>') + '</I>' AS XML) AS Keywords", attribute.DatabaseName(aliasAttribute, this)));
                queryString.Append(string.Format(@" FROM {0}{1})", tableJoins, whereClauses));
                // CROSS APPLY over the <I> nodes gives one row per word, which is cleaned by the
                // helper function, then grouped and counted, with TOP keeping the wordLimit
                // highest counts.
                queryString.Append($@" SELECT TOP {wordLimit} wc.Keywords, {this.StandardCountSyntax}(*) as WordCount FROM (");
                queryString.Append(@" SELECT dbo.NORTALIA_RemoveNonAlphaCharacters(ExtractedWords.X.value('.', 'VARCHAR(256)')) AS Keywords");
                queryString.Append(@" FROM wordCloudExp");
                queryString.Append(@" CROSS APPLY Keywords.nodes('//I') ExtractedWords(X)) as wc");

                // Words that are empty after cleaning are excluded, as are the exclusion words,
                // which are lowercased and have single quotes doubled so they stay inside the SQL
                // string literals.
                queryString.Append(@" Where LOWER(wc.Keywords) Not in (''");
                foreach (var exclusionWord in exclusionWords)
                {
                    queryString.Append(string.Format(@",'{0}'", exclusionWord.ToLower().Replace("'", "''")));
                }
                queryString.Append(")");
                queryString.Append(@" Group By wc.Keywords");
                queryString.Append(@" Order By WordCount desc");
                output.Add(queryString.ToString());

                return output;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Adds a numbered unique ID column to a sample table in two rebuild passes. The first pass
        /// copies the rows into a table with an IDENTITY(1,1) column so that each row is numbered
        /// from 1. The second pass copies that number into a "_temp" column, drops the identity
        /// column and renames the copy to the ID name.
        /// </summary>
        [Localizable(false)]
        protected override void GetDataSampleQueries_AddUniqueIDUsingIdentity(List<string> queries, IDataSampler sampler, string schema, string tableName)
        {
            try
            {
                // Drops any existing ID column first so the new copy doesn't already contain a
                // column of that name.
                var cleanUp = GetQueryString_DropColumn(schema, tableName, sampler.UniqueIDName);
                var oldTableNameTemp = TrimDatabaseObjectIdentifier(tableName) + "_1";
                var escapedSchema = GetDatabaseObjectIndentifier(schema);
                var escapedNewTableName = GetDatabaseObjectIndentifier(oldTableNameTemp);
                var escapedoldTableName = GetDatabaseObjectIndentifier(tableName);
                var escapedIDKey = GetDatabaseObjectIndentifier(sampler.UniqueIDName);
                var nolockHint = this.TryApplyTabLockHint();

                // Create SQL to use as sample table
                queries.Add(cleanUp);
                this.GetQueryStrings_DropTable(queries, schema, oldTableNameTemp);
                queries.Add(string.Format(@"SELECT * INTO {0}.{1} FROM {0}.{2} WHERE 1=0",
                    escapedSchema, escapedNewTableName, escapedoldTableName));
                if (this.UseColumnStoreIndexTempTables)
                {
                    this.AddColumnStoreIndex(queries, schema, escapedNewTableName);
                }
                // The identity column is added to the empty copy, so the following SELECT *
                // supplies only the original columns and SQL Server numbers each inserted row.
                queries.Add($@"ALTER TABLE {escapedSchema}.{escapedNewTableName} ADD {escapedIDKey} INT IDENTITY(1,1) NOT NULL");
                queries.Add(string.Format(@"INSERT {0}.{1}{3}SELECT * FROM {0}.{2}",
                escapedSchema, escapedNewTableName, escapedoldTableName, nolockHint));
                this.GetQueryStrings_DropTable(queries, schema, tableName);
                queries.AddRange(this.GetQueryStrings_RenameTable(schema, oldTableNameTemp, TrimDatabaseObjectIdentifier(tableName)));

                // Create UniqueID column
                string idfield = sampler.UniqueIDName + "_temp";
                cleanUp = GetQueryString_DropColumn(schema, tableName, idfield);
                queries.Add(cleanUp);
                this.GetQueryStrings_DropTable(queries, schema, oldTableNameTemp);
                // The ID is selected twice, once through * and once under the "_temp" name, so the
                // copy gets a second column holding the same numbers.
                queries.Add(string.Format(@"SELECT *, {3} AS {4} INTO {0}.{1} FROM {0}.{2} WHERE 1=0",
                    escapedSchema, escapedNewTableName, escapedoldTableName, escapedIDKey, GetDatabaseObjectIndentifier(idfield)));
                if (this.UseColumnStoreIndexTempTables)
                {
                    this.AddColumnStoreIndex(queries, schema, escapedNewTableName);
                }
                // IDENTITY_INSERT is turned on only if the copied table has an identity column;
                // otherwise this statement does nothing.
                queries.Add(string.Format(@"IF (SELECT objectproperty(object_id('{0}.{1}'), 'TableHasIdentity')) = 1 SET IDENTITY_INSERT {0}.{1} ON", escapedSchema, escapedNewTableName));
                queries.Add(string.Format(@"INSERT {0}.{1}{5}SELECT *, {3} AS {4} FROM {0}.{2}",
                    escapedSchema, escapedNewTableName, escapedoldTableName, escapedIDKey, GetDatabaseObjectIndentifier(idfield), nolockHint));
                this.GetQueryStrings_DropTable(queries, schema, tableName);
                // Drops the column that came from the identity column, then gives the "_temp"
                // column the ID name, leaving one ID column with the numbers from the first pass.
                cleanUp = GetQueryString_DropColumn(schema, oldTableNameTemp, sampler.UniqueIDName);
                queries.Add(cleanUp);
                queries.Add(RenameColumn(schema, oldTableNameTemp, idfield, sampler.UniqueIDName));
                queries.AddRange(this.GetQueryStrings_RenameTable(schema, oldTableNameTemp, TrimDatabaseObjectIdentifier(tableName)));
                // This tidy-up drops the "_1" table in WriteSchema, whichever schema was passed
                // in.
                queries.Add("*tidyup*" + "DROP TABLE IF EXISTS " + GetDatabaseObjectIndentifier(this.WriteSchema) + "." + GetDatabaseObjectIndentifier(oldTableNameTemp));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a single INSERT INTO ... SELECT into the write schema, with the hint text from
        /// TryApplyTabLockHint placed between the target name and SELECT.
        /// </summary>
        protected override string GetQueryString_InsertFields(string tableName, string columnsToSelect, string fromClauses, List<DatabaseColumn> columnsInTable)
        {
            try
            {
                var nolockHint = this.TryApplyTabLockHint();
                return string.Format(@"INSERT INTO {0}.{1}{4}SELECT {2} FROM {3}", GetDatabaseObjectIndentifier(WriteSchema), GetDatabaseObjectIndentifier(tableName), columnsToSelect, fromClauses, nolockHint);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
