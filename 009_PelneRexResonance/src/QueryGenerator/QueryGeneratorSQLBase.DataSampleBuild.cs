using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.QueryGenerator {
    /// <summary>
    /// Query Generator for generating SQL queries.
    /// </summary>	
    public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase {
        #region Data Sampler
        /// <summary>
        /// Can be overriden
        /// 
        /// Allows the implementation of the query generator to trigger the data
        /// sampler to output queries using a "create table as" syntax rather than
        /// constructing insert statements.
        /// </summary>
        protected virtual bool IsCreateTableAsSupported => false;
        #endregion
        #region Helper Methods
        /// <summary>
        /// Generates the queries necessary to build a sample from the source fields and
        /// the joins for that sample.
        /// </summary>
        /// <param name="queries">The list to add strings</param>
        /// <param name="addedFields">List to add fields added to the sample.</param>
        /// <param name="sampler"> The sampler</param>
        /// <param name="columns">The original select fields.</param>
        /// <param name="from">The joined tables.</param>
        /// <param name="where">The original select where.</param>
        /// <param name="fieldNames">The list of fields to use in the select statement.</param>
        protected virtual void GetDataSampleQueries_BuildQueries(List<string> queries, List<string> addedFields, IDataSampler sampler, StringBuilder columns, string from, StringBuilder where, List<DataSamplerAttribute> fieldNames) {
            try {
                string tempTable = "";
                string saveTable = "";
                string sortBy = "";
                string sortByColumnName = "";
                bool overrideable = false;

                List<DatabaseColumn> extraColumns = new List<DatabaseColumn>();

                // Establish source and destination of data first.

                foreach (DataSamplerAttribute field in fieldNames) {
                    if (field.IsOutputField && field.Attribute != null) {
                        extraColumns.Add(field.Attribute.GetAsNewColumn(this, tempTable, field.FieldName));
                    }
                }

                bool tempTableRequired = false;
                bool tempTableIsDropRequired = false;

                if (GetDataSampleQueries_TempTableRequired(sampler)) {
                    tempTableRequired = true;

                    // The sampler keeps the unquoted name. Quoting happens only after it is
                    // stored, so all SQL built below uses the quoted identifier.
                    tempTable = GetDataSampleQueries_GenerateTempTableName("ds");
                    if (sampler is DataSamplerSelect) {
                        (sampler as DataSamplerSelect).PersistedTempTableName = tempTable;
                    }
                    tempTable = GetDatabaseObjectIndentifier(tempTable);
                    tempTableIsDropRequired = true;
                }

                if (sampler is DataSamplerTable) {
                    DataSamplerTable df = (DataSamplerTable)sampler;

                    saveTable = RemoveIllegalCharacters(df.TableName);
                    if (df.CreateAsTemp == true) {
                        // The temp-table name conversion must happen before quoting so that the
                        // converted name ends up inside the identifier.
                        saveTable = this.General_CovertToTempTableName(saveTable);
                    }
                    saveTable = GetDatabaseObjectIndentifier(saveTable);

                    if (df.OutputMode == eOutputMode.CreateNew || df.CreatesNewTable) {
                        // From here on, tempTable names the output table itself. Nothing drops it
                        // in the tidy-up step, because tempTableIsDropRequired is cleared.
                        tempTable = saveTable;
                        tempTableIsDropRequired = false;

                        // Dropping the resolution's default table would destroy the source rows.
                        // Only an incremental sample that CanOverwrite may target it, and then the
                        // create and copy queries are skipped later. Any other request is
                        // rejected.
                        if (df.TableName == df.Attributes.ResolutionLevel.DefaultTable.TableName) {
                            // Drop table unless this is an incremental data sample that can overwrite.
                            if (df.CanOverwrite(this.JoinList)) {
                                overrideable = true;
                            } else {
                                throw QueryComponentUserException.CannotOutputDataSampleSameTableResolutionTable();
                            }
                        } else {
                            // Any other output table is dropped first, so CreateNew always starts
                            // from an empty table.
                            GetQueryStrings_DropTable(queries, this.WriteSchema, tempTable);
                        }
                    }
                }

                if (sampler.OrderByAttributes != null && sampler.OrderByAttributes.Count > 0) {
                    // Two forms are kept. sortBy uses the source syntax and suits queries that
                    // read the joined tables. sortByColumnName uses output names and suits queries
                    // that read the temp or narrow table, where table-qualified names are not
                    // allowed.
                    GetDataSampleQueries_BuildOrderBy(sampler, fieldNames, out sortBy, out sortByColumnName);
                    sortBy = string.Format(" ORDER BY {0}", sortBy);
                    sortByColumnName = string.Format(" ORDER BY {0}", sortByColumnName);
                }

                // Allow extending classes to add additional queries
                this.DataSampler_AddPreSelectQueries(sampler, queries, this.WriteSchema, tempTable);

                // Allow extending classes to add additional columns
                this.DataSampler_AddUniqueIDSelectField(sampler, columns, this.WriteSchema, tempTable, extraColumns);

                StringBuilder insertIntoBase = new StringBuilder(256);
                bool changedIdentityStatus = false;
                // A direct INSERT prefix is built only when rows go straight into the output
                // table. With a temp table, the builder stays empty until the source text is
                // appended below.
                if (tempTableRequired == false && sampler is DataSamplerTable) {
                    DataSamplerTable df = (DataSamplerTable)sampler;

                    // Generate queries to alter identity behavior on the table.
                    if (df.InsertIntoIdentity == true && IsIdentityFieldSupported) {  // Requested by user and supported on server
                        changedIdentityStatus = true;
                        queries.Add(GetQueryString_ChangeInsertIdentityStatus(WriteSchema, saveTable, enable: true));
                    }

                    string columnNames = GetDataSampleQueries_ColumnDisplayNames(sampler, fieldNames).ToString();
                    // Without server identity support, identity values come from the
                    // initialization queries. The identity column is appended to the insert list,
                    // with a comma only if the list is not empty; for example "[A], [B]" becomes
                    // "[A], [B], [Id]".
                    if (df.InsertIntoIdentity == false && !IsIdentityFieldSupported && !string.IsNullOrEmpty(df.IdentityFieldName)) {
                        AddIdentityInitializationQueries(queries, WriteSchema, df.TableName, df.IdentityFieldName);

                        DataSampler_AddIdentityInsert(WriteSchema, df, columns, extraColumns);

                        if (columnNames.Length != 0) {
                            columnNames += ", ";
                        }
                        columnNames += GetDatabaseObjectIndentifier(df.IdentityFieldName);
                    }

                    // Placeholder order is schema {2}, table {0}, columns {1}, giving INSERT INTO
                    // schema.table (columns).
                    insertIntoBase.Append(string.Format("INSERT INTO {2}.{0} ({1}) ", saveTable, columnNames, GetDatabaseObjectIndentifier(this.WriteSchema)));
                }

                string lastCopyQuery = string.Empty;
                List<string> finalQueries = new List<string>();
                if (tempTableRequired == true) {
                    // On this path the builder holds only the source and filter text, which
                    // CreateTableAs receives as its source.
                    insertIntoBase.Append(from);
                    // The WHERE keyword is added only for a non-empty filter. Appending an empty
                    // filter adds nothing.
                    if (where.Length > 0) {
                        insertIntoBase.Append(" WHERE ");
                    }
                    insertIntoBase.Append(where.ToString());

                    PrimaryKeyIndex? pkIndexAppliedForTable = null;
                    // A clustered primary key is requested only when indexes cannot be created on
                    // temp tables, CreateTableAs is not supported, and the override unique ID is
                    // one of the added columns. Otherwise pkIndexAppliedForTable stays null.
                    if (!(IsIndexingSupported && IsCreatingIndexOnTempTables)) {
                        // We don't know what database we're creating for.
                        if (sampler.OverrideUniqueID != null) {
                            if (!this.IsCreateTableAsSupported) {
                                if (extraColumns != null && extraColumns.Where(c => c.ColumnName == sampler.OverrideUniqueID.ColumnName).Any()) {
                                    // Since disk based tables most likely want a clustered index, we can reasonably assume
                                    // if the unique id is one of the columns added, we want to build a clustered primary key
                                    // on the unique if instead of just CreateTableAs.
                                    pkIndexAppliedForTable = new PrimaryKeyIndex(sampler.OverrideUniqueID.ColumnName) { IsClustered = true };
                                }
                            }
                        }
                    }

                    GetQueryStrings_CreateTableAs(finalQueries, columns.ToString(), insertIntoBase.ToString(), this.WriteSchema, tempTable, extraColumns, pkIndexAppliedForTable, out lastCopyQuery);

                    // Remove the copy query from this set, since we will add it back at the end.
                    lastCopyQuery = finalQueries.Last();
                    finalQueries.Remove(lastCopyQuery);
                } else {
                    string selectColumns = columns.ToString();
                    if (sampler is DataSamplerSelect) {
                        if ((sampler as DataSamplerSelect).SelectAsJSON) {
                            insertIntoBase.Append($"{GetSelectAsJSONString()}");
                        } else {
                            insertIntoBase.Append($"SELECT {((sampler as DataSamplerSelect).SelectDistinct ? "DISTINCT " : string.Empty)}");
                        }

                        // Fields added only for sampling are cut out of the select text. The match
                        // is ", " followed by the field's select syntax, and every occurrence is
                        // removed.
                        foreach (string drop in addedFields) {
                            DataSamplerAttribute? toDrop = fieldNames.Where(aF => aF.FieldName == drop).FirstOrDefault();
                            if (toDrop != null) {
                                selectColumns = selectColumns.Replace(string.Format(", {0}", toDrop.SelectSyntax), "");
                            }
                        }
                    } else {
                        insertIntoBase.Append("SELECT ");
                    }

                    insertIntoBase.Append(selectColumns);
                    insertIntoBase.Append(" FROM ");
                    insertIntoBase.Append(from);
                    if (where.Length > 0) {
                        insertIntoBase.Append(" WHERE ");
                    }
                    insertIntoBase.Append(where.ToString());

                    lastCopyQuery = insertIntoBase.ToString();
                }

                // Row count of the filtered, unsampled source, which simple sampling receives.
                string baseTableCountQuery = "SELECT " + this.StandardCountSyntax + "(*) FROM " + from;
                if (where.Length > 0) {
                    baseTableCountQuery = $"{baseTableCountQuery} WHERE {where}";
                }

                // Here deduplication happens on the copied table before sampling, so sampling sees
                // only deduplicated rows.
                if (sampler.DeduplicationRule != eDeduplicationRule.NoDeduplication && !sampler.IsDedupePostSamplingRequired) {
                    // Simple deduplication at select time, no need to drop/delete. (Create Table As can help the duty cycle a lot)
                    if (overrideable == false) {
                        queries.AddRange(finalQueries);
                        queries.Add(lastCopyQuery);
                    }

                    this.GetDataSampleQueries_Deduplication(ref queries, sampler, this.WriteSchema, tempTable);

                    switch (sampler.GetSamplingComplexity()) {
                        case SamplingComplexity.Simple:
                            // Get unique identifier based on the deduplication rule
                            var dedupKey = this.GetSamplerDedupeKey(sampler);

                            // First make a table containing only what we need to do simple sampling. (like we would if a simple deduplication worked properly).
                            List<string> simpleParentQueries = [];
                            // A narrow table holding only the dedupe key and the unique ID is
                            // created from the deduplicated table. Its copy query is held back and
                            // becomes the source that simple sampling reads.
                            GetQueryStrings_CreateTableAs(simpleParentQueries, $"{GetDatabaseObjectIndentifier(dedupKey.ColumnName)}, {GetDatabaseObjectIndentifier(sampler.UniqueIDName)}",
                                $"{GetDatabaseObjectIndentifier(this.WriteSchema)}.{tempTable}", this.WriteSchema, GetDataSampleQueries_GenerateTempTableName("ss"),
                                [
                                    dedupKey,
                                    // Also bring the unique id along, this will help avoid indecent data exposure issues.
                                    sampler.GetUniqueIDColumn(this),
                                ], null, out string simpleSamplingTemplate);

                            string lastSimpleParentQuery = simpleParentQueries.Last();
                            simpleParentQueries.Remove(lastSimpleParentQuery);

                            queries.AddRange(simpleParentQueries);

                            // Simple sampling is then performed in a faster manner.
                            this.GetDataSampleQueries_SimpleSampling(queries, lastSimpleParentQuery, sampler, sortByColumnName, addedFields, baseTableCountQuery);

                            // Rows of the deduplicated table whose unique ID is not in the sampled
                            // narrow table are deleted. Both an EXISTS form and a NOT IN form are
                            // passed, aliased o for the outer table and t for the narrow one.
                            this.AddDeleteRowsQueries(this.WriteSchema, tempTable, $"EXISTS (SELECT * FROM {this.GetDatabaseObjectIndentifier(this.WriteSchema)}.{simpleSamplingTemplate} t WHERE t.{GetDatabaseObjectIndentifier(sampler.UniqueIDName)} = o.{GetDatabaseObjectIndentifier(sampler.UniqueIDName)})", $"o.{GetDatabaseObjectIndentifier(sampler.UniqueIDName)} NOT IN (SELECT {GetDatabaseObjectIndentifier(sampler.UniqueIDName)} FROM {this.GetDatabaseObjectIndentifier(this.WriteSchema)}.{simpleSamplingTemplate})", "o", queries, sampler.AddedIndexes);
                            // The narrow table is dropped straight away rather than queued for
                            // tidy-up.
                            GetQueryStrings_DropTable(queries, this.WriteSchema, simpleSamplingTemplate);
                            break;
                        case SamplingComplexity.Complex:
                            this.GetDataSampleQueries_ComplexSampling(queries, this.WriteSchema, tempTable, sampler, addedFields, columns.ToString(), false);
                            break;
                    }
                } else {
                    // Complex sampling requires a temp table.
                    switch (sampler.GetSamplingComplexity()) {
                        case SamplingComplexity.None:
                            queries.AddRange(finalQueries);
                            // With no sampling, the copy reads the joined tables, so the
                            // source-syntax ordering is appended.
                            queries.Add($"{lastCopyQuery}{sortBy}");
                            break;

                        case SamplingComplexity.Simple:
                            queries.AddRange(finalQueries);
                            // Simple sampling receives the copy query itself and applies sortBy to
                            // it.
                            this.GetDataSampleQueries_SimpleSampling(queries, lastCopyQuery, sampler, sortBy, addedFields, baseTableCountQuery);
                            break;
                        case SamplingComplexity.Complex:
                            // Same rule as the select-time branch: an overwrite target already
                            // holds the rows.
                            if (overrideable == false) {
                                queries.AddRange(finalQueries);
                                queries.Add(lastCopyQuery);
                            }
                            this.GetDataSampleQueries_ComplexSampling(queries, this.WriteSchema, tempTable, sampler, addedFields, columns.ToString(), false);
                            break;
                    }
                }

                #region 5.   Add UniqueID Field
                // Generate a unique ID field at the end for legacy provider.
                if (sampler is DataSamplerTable) {
                    // On the temp-table path, identity finalization is done when rows move to the
                    // output table in step 8.
                    if (!tempTableRequired) {
                        DataSamplerTable df = (DataSamplerTable)sampler;
                        if (df.InsertIntoIdentity == false && !IsIdentityFieldSupported && !string.IsNullOrEmpty(df.IdentityFieldName)) {
                            AddIdentityFinalizationQueries(queries, WriteSchema, df.TableName, df.IdentityFieldName);
                        }
                    }

                    if (((DataSamplerTable)sampler).AddUniqueID) {
                        // A unique ID that was added as a helper field is taken off the drop list
                        // so step 6 keeps it. Otherwise it is added after creation only when the
                        // generator requires that.
                        if (!addedFields.Contains(sampler.UniqueIDName)) {
                            if (AddUniqueIDPostTableCreation) {
                                this.GetDataSampleQueries_AddUniqueID(queries, sampler, this.WriteSchema, tempTable);
                            }
                        } else {
                            addedFields.Remove(sampler.UniqueIDName);
                        }
                    }
                }
                #endregion
                #region 6. User Drop Non-displayed Columns
                // Helper columns are dropped only where a table exists. A select without a temp
                // table already had them cut from its select text.
                if (tempTableRequired ||
                    sampler is DataSamplerSelect == false) {
                    // Remove the overriden columns from the table if not filtering.
                    foreach (string drop in addedFields) {
                        // For select samplers, columns the final select orders by are kept,
                        // matched without regard to case.
                        if (sampler is DataSamplerSelect == false ||
                            sampler.OrderByAttributes == null ||
                            !sampler.OrderByAttributes.Where(attr => attr.Attribute != null && drop.Equals(attr.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any()) {
                            // Columns a select is ordered by are kept.
                            if (drop == sampler.UniqueIDName && !tempTable.TrimStart('[', '"', '`').StartsWith('#')) {
                                GetQueryStrings_DropIndexColumn(queries, this.WriteSchema, tempTable, drop);
                            } else if (sampler.AddedIndexes.Where(index => index.FieldName == drop).Any()) {
                                // Only the first matching index entry is removed from
                                // AddedIndexes, and its index is dropped before the column.
                                sampler.AddedIndexes.Remove(sampler.AddedIndexes.Where(index => index.FieldName == drop).First());
                                GetQueryStrings_DropIndexColumn(queries, this.WriteSchema, tempTable, drop);
                            }
                            queries.Add(GetQueryString_DropColumn(this.WriteSchema, tempTable, drop));
                        }
                    }
                }
                #endregion
                #region 7. User Added Queries
                DataSampler_AddPostSelectQueries(sampler, queries, this.WriteSchema, tempTable);
                #endregion
                #region 8. Select * from the temp table if temp table is used.
                if (tempTableRequired) {
                    //Select * from the Temp table
                    if (sampler is DataSamplerSelect) {
                        // The final select reads the temp table, so it uses output column names
                        // and the name-based ordering.
                        queries.Add($"SELECT {GetDataSampleQueries_ColumnDisplayNames(sampler, fieldNames)} FROM {GetDatabaseObjectIndentifier(this.WriteSchema)}.{tempTable}{sortByColumnName}");
                    } else if (tempTable == saveTable) {
                        // A new output table was made as the temp table itself (where source and destination are set, above): its rows are in it already.
                    } else if (sampler is DataSamplerTable) {
                        DataSamplerTable df = (DataSamplerTable)sampler;

                        if (df.OutputMode == eOutputMode.CreateNew || df.CreatesNewTable) {
                            StringBuilder columnNames = GetDataSampleQueries_ColumnDisplayNames(sampler, fieldNames);
                            string selectColumnNames = columnNames.ToString();
                            if (df.InsertIntoIdentity == false && !IsIdentityFieldSupported && !string.IsNullOrEmpty(df.IdentityFieldName)) {
                                AddIdentityInitializationQueries(queries, WriteSchema, df.TableName, df.IdentityFieldName);

                                // The select list is passed so the identity value can be added to
                                // it. It is re-read below, and a separate insert list gets the
                                // identity column name.
                                DataSampler_AddIdentityInsert(WriteSchema, df, columnNames, new List<DatabaseColumn>());

                                // We explicitely list the columns that we insert in the query string. Hence the extra identity column needs
                                // to be added. In the standard case a SELECT * will select all the columns.
                                selectColumnNames = columnNames.ToString();
                                StringBuilder insertColumnNames = GetDataSampleQueries_ColumnDisplayNames(sampler, fieldNames);

                                if (insertColumnNames.Length != 0) {
                                    insertColumnNames.Append(", ");
                                }

                                insertColumnNames.Append(GetDatabaseObjectIndentifier(df.IdentityFieldName));  // Add the identity field name.
                                columnNames = insertColumnNames;
                            }

                            queries.Add($"INSERT INTO {GetDatabaseObjectIndentifier(this.WriteSchema)}.{saveTable} ({columnNames}) SELECT {selectColumnNames} FROM {GetDatabaseObjectIndentifier(this.WriteSchema)}.{tempTable}");

                            if (df.InsertIntoIdentity == false && !IsIdentityFieldSupported && !string.IsNullOrEmpty(df.IdentityFieldName)) {
                                AddIdentityFinalizationQueries(queries, WriteSchema, df.TableName, df.IdentityFieldName);
                            }
                        }
                    }
                } else if (changedIdentityStatus && IsIdentityFieldSupported) {
                    // Identity insert is turned back off only on the direct path, where it was
                    // turned on.
                    queries.Add(GetQueryString_ChangeInsertIdentityStatus(WriteSchema, saveTable, enable: false));
                }
                #endregion
                #region 9. Clean up queriers (tidyup) and return data.
                List<string> tidyUpQueries = new List<string>();

                if (tempTableIsDropRequired) {
                    // DelayedExecution queries at the end
                    if (!(sampler is DataSamplerSelect) || !(sampler as DataSamplerSelect).IsCreatePersistTempTableEnabled) {
                        this.GetQueryStrings_DropTable(tidyUpQueries, this.WriteSchema, tempTable);
                    }
                }

                // Tidy up query should go at the end always.
                if (tidyUpQueries.Count > 0) {
                    foreach (string t in tidyUpQueries) {
                        // The "*tidyup*" prefix marks these drops as queries to run after
                        // everything else.
                        queries.Add(string.Format("*tidyup*{0}", t));
                    }
                }
                #endregion
            } catch (Exception ex) {
                // The exception is logged and rethrown with its stack intact.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Append the select syntax as JSON.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetSelectAsJSONString() {
            // The base returns a plain SELECT. Note that the JSON path never adds DISTINCT.
            return "SELECT ";
        }

        /// <summary>
        /// Order by build queries.
        /// </summary>
        /// <param name="sampler"></param>
        /// <param name="fieldNames"></param>
        /// <param name="fieldSyntax"></param>
        /// <param name="fieldName"></param>
        /// <remarks>A different fieldSyntax is required than the fieldName, when the orderby field is not in
        /// the selected field list, it is generated as {table}.{column}, which is not allowed when selecting into a new
        /// table</remarks>
        protected virtual void GetDataSampleQueries_BuildOrderBy(IDataSampler sampler, List<DataSamplerAttribute> fieldNames, out string fieldSyntax, out string fieldName) {
            try {
                // Both outputs start empty, so they are assigned even when there is no ordering.
                fieldSyntax = string.Empty;
                fieldName = string.Empty;

                // Order by can only refer to the table columns currently. It might change in the future.
                if (sampler.OrderByAttributes != null) {
                    foreach (OrderByAttribute attribute in sampler.OrderByAttributes) {
                        // Even though Attributes support UniqueIdentifier, Hashcode MD5 etc check it this way as well.
                        DataSamplerAttribute? attr = fieldNames.Where(fName => fName.Attribute != null && fName.Attribute.ID == attribute.Attribute.ID).FirstOrDefault();
                        if (attr == null) {
                            // Try by Name
                            attr = fieldNames.Where(fName => fName.Attribute != null && fName.Attribute.Name == attribute.Attribute.Name).FirstOrDefault();
                        }
                        if (attr == null) {
                            attr = fieldNames.Where(fName => fName.FieldName == attribute.Attribute.DatabaseColumnName).FirstOrDefault();
                        }

                        string direction = (attribute.OrderDirection == eOrderBy.Descending ? " DESC" : string.Empty);

                        string attrSyntax = string.Empty;
                        string attrName = string.Empty;

                        // Fall back to the column name when no matching field was found.
                        if (attr == null) {
                            // Without a match, the quoted column name serves as both forms.
                            attrSyntax = GetDatabaseObjectIndentifier(attribute.Attribute.DatabaseColumnName) + direction;
                            attrName = attrSyntax;
                        } else {
                            attrSyntax = attr.DatabaseSyntax + direction;
                            attrName = GetDatabaseObjectIndentifier(attr.FieldName) + direction;
                        }

                        // Entries are joined with ", ", and each carries its own direction;
                        // ascending adds no keyword. For example, A ascending and B descending
                        // give "A, B DESC".
                        if (fieldSyntax == string.Empty) {
                            fieldSyntax = attrSyntax;
                            fieldName = attrName;
                        } else {
                            fieldSyntax = fieldSyntax + ", " + attrSyntax;
                            fieldName = fieldName + ", " + attrName;
                        }
                    }
                }
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get the deduplication key of the resolution level
        /// </summary>
        /// <param name="sampler"></param>
        /// <returns></returns>
        protected DatabaseColumn GetSamplerDedupeKey(IDataSampler sampler) {
            try {
                DatabaseColumn resolutionTable = sampler.Attributes.ResolutionLevel.ResolutionKey;

                // The dedupe key is looked up by resolution table and column first, then by column
                // name alone on any column attribute. If neither matches, the resolution key
                // itself is returned.
                AttributeColumn? dedupeKey = sampler.Attributes.GetColumnAttribute(resolutionTable.TableName, resolutionTable.ColumnName);

                // Get all matching columns that aren't associated with a standard table resolution.
                if (dedupeKey == null) {
                    dedupeKey = sampler.Attributes.Where(attr => attr is AttributeColumn && (attr as AttributeColumn).Column.ColumnName == resolutionTable.ColumnName).Select(attr => (AttributeColumn)attr).FirstOrDefault();
                }

                DatabaseColumn dedupeColumn = sampler.Attributes.ResolutionLevel.ResolutionKey;
                if (dedupeKey != null) {
                    dedupeColumn = dedupeKey.Column;
                }

                return dedupeColumn;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion
    }
}
